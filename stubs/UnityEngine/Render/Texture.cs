// Stand-in for UnityEngine's Texture, Texture2D and RenderTexture (engine not available): sizes and settings
// are kept; a Texture2D keeps its pixels in a Color[] buffer, reads the size of a loaded PNG from its IHDR and
// encodes its buffer as a real PNG; render textures are pooled by GetTemporary/ReleaseTemporary.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }
    public enum TextureFormat
    {
        Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12,
        RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20,
        ETC_RGB4 = 34, ETC2_RGBA8 = 47, R8 = 63
    }
    public enum RenderTextureFormat
    {
        ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7,
        ARGB2101010 = 8, DefaultHDR = 9, ARGB64 = 10, ARGBFloat = 11, RGFloat = 12, RGHalf = 13, RFloat = 14, RHalf = 15,
        R8 = 16, ARGBInt = 17, RGInt = 18, RInt = 19, BGRA32 = 20, RGB111110Float = 22, RG32 = 23, RGBAUShort = 24,
        RG16 = 25, BGRA10101010_XR = 26, BGR101010_XR = 27, R16 = 28
    }
    public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }

    public class Texture : Object
    {
        protected int m_width, m_height;
        public virtual int width { get => m_width; set => m_width = value; }
        public virtual int height { get => m_height; set => m_height = value; }
        public TextureWrapMode wrapMode { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public int anisoLevel { get; set; } = 1;
        public float mipMapBias { get; set; }
        public Vector2 texelSize => new Vector2(m_width > 0 ? 1f / m_width : 0f, m_height > 0 ? 1f / m_height : 0f);
    }

    public sealed class Texture2D : Texture
    {
        Color[] m_pixels;
        byte[] m_loaded;   // the image bytes given to LoadImage, while the pixels are untouched
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        public int mipmapCount { get; private set; } = 1;
        public bool isReadable => true;
        public int appliedCount { get; private set; }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height, textureFormat, mipChain, false) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
        {
            format = textureFormat; mipmapCount = mipChain ? 1 + (int)Math.Floor(Math.Log(Math.Max(1, Math.Max(width, height)), 2)) : 1;
            Resize(width, height);
        }
        internal override Object CloneAsset() { var c = (Texture2D)base.CloneAsset(); c.m_pixels = (Color[])m_pixels.Clone(); return c; }

        static Texture2D s_white, s_black;
        public static Texture2D whiteTexture => s_white ??= Filled(Color.white);
        public static Texture2D blackTexture => s_black ??= Filled(Color.black);
        static Texture2D Filled(Color c) { var t = new Texture2D(4, 4, TextureFormat.RGBA32, false); Array.Fill(t.m_pixels, c); return t; }

        public bool Resize(int width, int height)
        {
            m_width = Math.Max(0, width); m_height = Math.Max(0, height);
            m_pixels = new Color[m_width * m_height]; m_loaded = null;
            return true;
        }
        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap) { this.format = format; return Resize(width, height); }

        public Color GetPixel(int x, int y)
        {
            if (m_width == 0 || m_height == 0) return default;
            x = Wrap(x, m_width); y = Wrap(y, m_height);
            return m_pixels[y * m_width + x];
        }
        int Wrap(int v, int n) => wrapMode == TextureWrapMode.Clamp ? Math.Clamp(v, 0, n - 1) : ((v % n) + n) % n;
        public void SetPixel(int x, int y, Color c)
        {
            if (x < 0 || y < 0 || x >= m_width || y >= m_height) return;
            m_pixels[y * m_width + x] = c; m_loaded = null;
        }
        public Color[] GetPixels() => (Color[])m_pixels.Clone();
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var r = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) r[j * blockWidth + i] = m_pixels[(y + j) * m_width + x + i];
            return r;
        }
        public void SetPixels(Color[] colors)
        {
            if (colors.Length < m_pixels.Length) throw new ArgumentException("Texture2D.SetPixels: size of data to be filled was larger than array");
            Array.Copy(colors, m_pixels, m_pixels.Length); m_loaded = null;
        }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) m_pixels[(y + j) * m_width + x + i] = colors[j * blockWidth + i];
            m_loaded = null;
        }
        public Color32[] GetPixels32() => Array.ConvertAll(m_pixels, c => (Color32)c);
        public void SetPixels32(Color32[] colors) => SetPixels(Array.ConvertAll(colors, c => (Color)c));
        public void Apply() => appliedCount++;
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) => appliedCount++;
        // nothing is rendered, so the pixels read back from the active target are blank
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            for (int j = 0; j < (int)source.height; j++)
                for (int i = 0; i < (int)source.width; i++) SetPixel(destX + i, destY + j, Color.clear);
        }

        public bool LoadImage(byte[] data) => LoadImage(data, false);
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length == 0) return false;
            int w = 8, h = 8;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                w = ReadBE(data, 16); h = ReadBE(data, 20);
            }
            Resize(w, h);
            m_loaded = (byte[])data.Clone();
            return true;
        }
        static int ReadBE(byte[] d, int o) => (d[o] << 24) | (d[o + 1] << 16) | (d[o + 2] << 8) | d[o + 3];

        public byte[] EncodeToPNG()
        {
            if (m_loaded != null && m_loaded.Length > 8 && m_loaded[0] == 0x89) return (byte[])m_loaded.Clone();
            var raw = new MemoryStream();
            for (int y = m_height - 1; y >= 0; y--)   // PNG rows go top-down, Unity's bottom-up
            {
                raw.WriteByte(0);
                for (int x = 0; x < m_width; x++) { Color32 c = m_pixels[y * m_width + x]; raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a); }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var ihdr = new byte[13];
            WriteBE(ihdr, 0, m_width); WriteBE(ihdr, 4, m_height); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr); Chunk(png, "IDAT", z.ToArray()); Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static void WriteBE(byte[] d, int o, int v) { d[o] = (byte)(v >> 24); d[o + 1] = (byte)(v >> 16); d[o + 2] = (byte)(v >> 8); d[o + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[8]; WriteBE(head, 0, data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            s.Write(head, 0, 8); s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8; i++) crc = Crc(crc, head[i]);
            foreach (byte b in data) crc = Crc(crc, b);
            var tail = new byte[4]; WriteBE(tail, 0, (int)~crc); s.Write(tail, 0, 4);
        }
        static uint Crc(uint crc, byte b)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            return crc;
        }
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

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            m_width = width; m_height = height; this.depth = depth; this.format = format; this.readWrite = readWrite;
        }

        public bool Create() { m_created = true; return true; }
        public void Release() => m_created = false;
        public bool IsCreated() => m_created;
        public void DiscardContents() { }
        public void DiscardContents(bool discardColor, bool discardDepth) { }
        public void MarkRestoreExpected() { }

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
