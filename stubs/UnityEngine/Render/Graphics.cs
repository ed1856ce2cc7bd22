// Stand-in for UnityEngine's Graphics, GL, GraphicsBuffer, ComputeBuffer, RenderParams and the
// UnityEngine.Rendering types (engine not available): nothing is drawn; calls are counted, render
// targets are tracked (RenderTexture.active) and a CommandBuffer keeps the list of commands recorded.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class GraphicsBuffer : IDisposable
    {
        /// <summary>
        /// This is empty in this stub, whereas Unity's GraphicsBuffer.Dispose releases the buffer's
        /// GPU memory.
        /// </summary>
        public void Dispose() { }
    }

    public class ComputeBuffer : IDisposable
    {
        /// <summary>
        /// This is empty in this stub, whereas Unity's ComputeBuffer.Dispose releases the buffer's
        /// GPU memory.
        /// </summary>
        public void Dispose() { }
    }

    public class LightProbeProxyVolume : Behaviour { }

    public struct RenderParams
    {
    }

    public static class Graphics
    {
        /// <summary>
        /// This stays at Tier3 unless code sets it, whereas in Unity the starting tier depends on
        /// the graphics hardware.
        /// </summary>
        public static GraphicsTier activeTier { get; set; } = GraphicsTier.Tier3;
        // counts of the draw calls made (nothing is rasterised)
        public static int blitCount { get; private set; }
        public static int drawCount { get; private set; }

        public static void Blit(Texture source, RenderTexture dest) => Blit(source, dest, (Material)null, -1);
        public static void Blit(Texture source, RenderTexture dest, Material mat) => Blit(source, dest, mat, -1);
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
        {
            blitCount++;
            if (mat != null && source != null) mat.SetTexture("_MainTex", source);
            RenderTexture.active = dest;
        }

        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera = null, int submeshIndex = 0,
            MaterialPropertyBlock properties = null, bool castShadows = true, bool receiveShadows = true) => drawCount++;

        public static void DrawTexture(Rect screenRect, Texture texture, Material mat = null, int pass = -1) => drawCount++;
        public static void DrawTexture(Rect screenRect, Texture texture, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Material mat = null, int pass = -1) => drawCount++;
        public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Material mat = null, int pass = -1) => drawCount++;
        public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Color color, Material mat = null, int pass = -1) => drawCount++;

        public static void DrawMeshInstancedIndirect(Mesh mesh, int submeshIndex, Material material, Bounds bounds, ComputeBuffer bufferWithArgs, int argsOffset = 0,
            MaterialPropertyBlock properties = null, ShadowCastingMode castShadows = ShadowCastingMode.On, bool receiveShadows = true, int layer = 0,
            Camera camera = null, LightProbeUsage lightProbeUsage = LightProbeUsage.BlendProbes, LightProbeProxyVolume lightProbeProxyVolume = null) => drawCount++;
        public static void DrawMeshInstancedIndirect(Mesh mesh, int submeshIndex, Material material, Bounds bounds, GraphicsBuffer bufferWithArgs, int argsOffset = 0,
            MaterialPropertyBlock properties = null, ShadowCastingMode castShadows = ShadowCastingMode.On, bool receiveShadows = true, int layer = 0,
            Camera camera = null, LightProbeUsage lightProbeUsage = LightProbeUsage.BlendProbes, LightProbeProxyVolume lightProbeProxyVolume = null) => drawCount++;

        public static void RenderMesh(in RenderParams rparams, Mesh mesh, int submeshIndex, Matrix4x4 objectToWorld, Matrix4x4? prevObjectToWorld = null) => drawCount++;
        public static void RenderMeshIndirect(in RenderParams rparams, Mesh mesh, GraphicsBuffer commandBuffer, int commandCount = 1, int startCommand = 0) => drawCount++;
        public static void RenderMeshPrimitives(in RenderParams rparams, Mesh mesh, int submeshIndex, int instanceCount = 1) => drawCount++;
        public static void RenderPrimitives(in RenderParams rparams, MeshTopology topology, int vertexCount, int instanceCount = 1) => drawCount++;
        public static void RenderPrimitivesIndexed(in RenderParams rparams, MeshTopology topology, GraphicsBuffer indexBuffer, int indexCount, int startIndex = 0, int instanceCount = 1) => drawCount++;
        public static void RenderPrimitivesIndirect(in RenderParams rparams, MeshTopology topology, GraphicsBuffer commandBuffer, int commandCount = 1, int startCommand = 0) => drawCount++;
        public static void RenderPrimitivesIndexedIndirect(in RenderParams rparams, MeshTopology topology, GraphicsBuffer indexBuffer, GraphicsBuffer commandBuffer, int commandCount = 1, int startCommand = 0) => drawCount++;
    }

    // immediate-mode drawing: the matrix stack is kept; vertices are counted between Begin and End
    public static class GL
    {
        public const int QUADS = 7;
        static readonly Stack<(Matrix4x4 mv, Matrix4x4 proj)> s_stack = new Stack<(Matrix4x4, Matrix4x4)>();
        public static Matrix4x4 modelview { get; set; } = Matrix4x4.identity;
        public static Matrix4x4 projection { get; private set; } = Matrix4x4.identity;
        public static int mode { get; private set; } = -1;
        public static int vertexCount { get; private set; }
        public static UnityEngine.Color color { get; private set; } = UnityEngine.Color.white;

        public static void PushMatrix() => s_stack.Push((modelview, projection));
        public static void PopMatrix() { if (s_stack.Count > 0) (modelview, projection) = s_stack.Pop(); }
        public static void LoadOrtho() { modelview = Matrix4x4.identity; projection = Matrix4x4.Ortho(0f, 1f, 0f, 1f, -1f, 100f); }
        public static void Begin(int mode) { GL.mode = mode; vertexCount = 0; }
        public static void End() => mode = -1;
        public static void Vertex3(float x, float y, float z) => vertexCount++;
        public static void Color(UnityEngine.Color c) => color = c;
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On }
    public enum LightProbeUsage { BlendProbes = 1 }
    public enum GraphicsTier { Tier3 = 2 }
    public enum CameraEvent { BeforeImageEffects = 18, AfterImageEffects }
    public enum BuiltinRenderTextureType { PropertyName = -4, CameraTarget = 2 }

    // a render target named by a built-in type, a shader property id or a texture
    public struct RenderTargetIdentifier : IEquatable<RenderTargetIdentifier>
    {
        public readonly BuiltinRenderTextureType type;
        public readonly int nameID;
        /// <summary>
        /// No constructor here takes a texture, so this is always null and ToString never gives the
        /// "Texture" form; Unity's RenderTargetIdentifier can also be built from a Texture.
        /// </summary>
        public readonly Texture texture;
        public RenderTargetIdentifier(BuiltinRenderTextureType type) { this.type = type; nameID = -1; texture = null; }
        public RenderTargetIdentifier(int nameID) { type = BuiltinRenderTextureType.PropertyName; this.nameID = nameID; texture = null; }
        public static implicit operator RenderTargetIdentifier(BuiltinRenderTextureType type) => new RenderTargetIdentifier(type);
        public static implicit operator RenderTargetIdentifier(int nameID) => new RenderTargetIdentifier(nameID);
        public bool Equals(RenderTargetIdentifier o) => type == o.type && nameID == o.nameID && ReferenceEquals(texture, o.texture);
        public override bool Equals(object o) => o is RenderTargetIdentifier r && Equals(r);
        public override int GetHashCode() => ((int)type * 397) ^ nameID;
        public override string ToString() => texture != null ? "Texture " + texture.name : type == BuiltinRenderTextureType.PropertyName ? "NameID " + nameID : "Type " + type;
    }

    // records its commands (as readable strings) for a camera to run; nothing is drawn
    public class CommandBuffer : IDisposable
    {
        readonly List<string> m_commands = new List<string>();
        readonly HashSet<int> m_temporaryRTs = new HashSet<int>();
        public string name { get; set; } = "";
        public IReadOnlyList<string> commands => m_commands;
        void Add(string c) => m_commands.Add(c);

        public void Clear() { m_commands.Clear(); m_temporaryRTs.Clear(); }
        /// <summary>
        /// This only empties the recorded commands and ids, whereas Unity's Release also frees the
        /// buffer's native resources.
        /// </summary>
        public void Release() => Clear();
        public void Dispose() => Release();
        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest) => Add($"Blit {source} -> {dest}");
        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat, int pass) => Add($"Blit {source} -> {dest} mat {mat?.name} pass {pass}");
        public void CopyTexture(RenderTargetIdentifier src, RenderTargetIdentifier dst) => Add($"CopyTexture {src} -> {dst}");
        public void GetTemporaryRT(int nameID, int width, int height, int depthBuffer = 0, FilterMode filter = FilterMode.Point,
            RenderTextureFormat format = RenderTextureFormat.Default, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default, int antiAliasing = 1)
        {
            // Only the id is remembered and the command recorded, and no texture is allocated,
            // whereas Unity allocates a temporary render texture when the buffer runs.
            m_temporaryRTs.Add(nameID);
            Add($"GetTemporaryRT {nameID} {width}x{height} depth {depthBuffer} {filter} {format}");
        }
        public void ReleaseTemporaryRT(int nameID) { m_temporaryRTs.Remove(nameID); Add($"ReleaseTemporaryRT {nameID}"); }
        public void SetGlobalTexture(int nameID, RenderTargetIdentifier value) => Add($"SetGlobalTexture {nameID} = {value}");
    }
}
