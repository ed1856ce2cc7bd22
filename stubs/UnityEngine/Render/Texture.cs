// Stand-in for UnityEngine's Texture, Texture2D and RenderTexture (engine not available): sizes and settings
// are kept; a Texture2D keeps its pixels in a Color[] buffer and reads the size of a loaded PNG from its IHDR;
// render textures are pooled by GetTemporary/ReleaseTemporary.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureFormat { RGBA32 = 4 }
    public enum RenderTextureFormat
    {
        ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7,
        ARGB2101010 = 8, DefaultHDR = 9, ARGB64 = 10, ARGBFloat = 11, RGFloat = 12, RGHalf = 13, RFloat = 14, RHalf = 15,
        R8 = 16, ARGBInt = 17, RGInt = 18, RInt = 19, BGRA32 = 20, RGB111110Float = 22, RG32 = 23, RGBAUShort = 24,
        RG16 = 25, BGRA10101010_XR = 26, BGR101010_XR = 27, R16 = 28
    }
    public enum RenderTextureReadWrite { Default, Linear }

    public class Texture : Object
    {
        protected int m_width, m_height;
        public virtual int width { get => m_width; set => m_width = value; }
        public virtual int height { get => m_height; set => m_height = value; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public int anisoLevel { get; set; } = 1;
    }

    public sealed class Texture2D : Texture
    {
        Color[] m_pixels;
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        public int mipmapCount { get; private set; } = 1;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height, textureFormat, mipChain, false) { }
        /// <summary>
        /// The linear argument is ignored here, while Unity uses it to choose linear rather than
        /// sRGB sampling.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
        {
            format = textureFormat; mipmapCount = mipChain ? 1 + (int)Math.Floor(Math.Log(Math.Max(1, Math.Max(width, height)), 2)) : 1;
            Resize(width, height);
        }
        internal override Object CloneAsset() { var c = (Texture2D)base.CloneAsset(); c.m_pixels = (Color[])m_pixels.Clone(); return c; }

        static Texture2D s_white;
        public static Texture2D whiteTexture => s_white ??= Filled(Color.white);
        static Texture2D Filled(Color c) { var t = new Texture2D(4, 4, TextureFormat.RGBA32, false); Array.Fill(t.m_pixels, c); return t; }

        public bool Resize(int width, int height)
        {
            m_width = Math.Max(0, width); m_height = Math.Max(0, height);
            m_pixels = new Color[m_width * m_height];
            return true;
        }

        public bool LoadImage(byte[] data) => LoadImage(data, false);
        /// <summary>
        /// No pixels are decoded here, unlike Unity: a PNG gives only the width and height from its
        /// header, any other data gives 8 by 8, every pixel is left at default, and markNonReadable
        /// is ignored.
        /// </summary>
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length == 0) return false;
            int w = 8, h = 8;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                w = ReadBE(data, 16); h = ReadBE(data, 20);
            }
            Resize(w, h);
            return true;
        }
        static int ReadBE(byte[] d, int o) => (d[o] << 24) | (d[o + 1] << 16) | (d[o + 2] << 8) | d[o + 3];
    }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> s_pool = new List<RenderTexture>();
        public static RenderTexture active { get; set; }
        public RenderTextureFormat format { get; set; }
        public int depth { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; } = true;
        public RenderTextureReadWrite readWrite { get; private set; }
        bool m_created;
        internal bool m_temporary;

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            m_width = width; m_height = height; this.depth = depth; this.format = format; this.readWrite = readWrite;
        }

        /// <summary>
        /// Only sets a flag here, while Unity allocates the texture on the GPU.
        /// </summary>
        public bool Create() { m_created = true; return true; }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default,
            RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default, int antiAliasing = 1)
        {
            RenderTexture rt = s_pool.Find(t => t.m_width == width && t.m_height == height && t.depth == depthBuffer && t.format == format && t.antiAliasing == antiAliasing && t);
            if (rt != null) s_pool.Remove(rt);
            else rt = new RenderTexture(width, height, depthBuffer, format, readWrite) { antiAliasing = antiAliasing, name = "TempBuffer" };
            rt.m_temporary = true;
            rt.Create();
            return rt;
        }
        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp == null || !temp.m_temporary || s_pool.Contains(temp)) return;
            s_pool.Add(temp);
        }
    }
}
