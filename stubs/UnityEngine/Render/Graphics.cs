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
        [Flags] public enum Target { Vertex = 1, Index = 2, CopySource = 4, CopyDestination = 8, Structured = 16, Raw = 32, Append = 64, Counter = 128, IndirectArguments = 256, Constant = 512 }
        public Target target { get; }
        public int count { get; }
        public int stride { get; }
        public GraphicsBuffer(Target target, int count, int stride) { this.target = target; this.count = count; this.stride = stride; }
        public void Release() { }
        public void Dispose() { }
    }

    public class ComputeBuffer : IDisposable
    {
        public int count { get; }
        public int stride { get; }
        public ComputeBuffer(int count, int stride) { this.count = count; this.stride = stride; }
        public void Release() { }
        public void Dispose() { }
    }

    public class LightProbeProxyVolume : Behaviour { }

    public struct RenderParams
    {
        public Material material { get; set; }
        public Camera camera { get; set; }
        public int layer { get; set; }
        public Bounds worldBounds { get; set; }
        public MaterialPropertyBlock matProps { get; set; }
        public ShadowCastingMode shadowCastingMode { get; set; }
        public bool receiveShadows { get; set; }
        public RenderParams(Material mat) : this() { material = mat; receiveShadows = true; }
    }

    public static class Graphics
    {
        public static GraphicsTier activeTier { get; set; } = GraphicsTier.Tier3;
        public static RenderBuffer activeColorBuffer => default;
        public static RenderBuffer activeDepthBuffer => default;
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
        public static void Blit(Texture source, Material mat) => Blit(source, null, mat, -1);
        public static void Blit(Texture source, Material mat, int pass) => Blit(source, null, mat, pass);
        public static void Blit(Texture source, RenderTexture dest, Vector2 scale, Vector2 offset) => Blit(source, dest, (Material)null, -1);
        public static void CopyTexture(Texture src, Texture dst) => blitCount++;
        public static void CopyTexture(Texture src, int srcElement, int srcMip, Texture dst, int dstElement, int dstMip) => blitCount++;
        public static void SetRenderTarget(RenderTexture rt) => RenderTexture.active = rt;
        public static void SetRenderTarget(RenderTexture rt, int mipLevel) => RenderTexture.active = rt;
        public static void ExecuteCommandBuffer(CommandBuffer buffer) => buffer.executeCount++;

        public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer, Camera camera = null, int submeshIndex = 0,
            MaterialPropertyBlock properties = null, bool castShadows = true, bool receiveShadows = true) => drawCount++;
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera = null, int submeshIndex = 0,
            MaterialPropertyBlock properties = null, bool castShadows = true, bool receiveShadows = true) => drawCount++;
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera, int submeshIndex,
            MaterialPropertyBlock properties, ShadowCastingMode castShadows, bool receiveShadows = true) => drawCount++;
        public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) => drawCount++;
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) => drawCount++;
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix, int materialIndex) => drawCount++;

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

    public struct RenderBuffer { }

    // immediate-mode drawing: the matrix stack is kept; vertices are counted between Begin and End
    public static class GL
    {
        public const int TRIANGLES = 4, TRIANGLE_STRIP = 5, QUADS = 7, LINES = 1, LINE_STRIP = 2;
        static readonly Stack<(Matrix4x4 mv, Matrix4x4 proj)> s_stack = new Stack<(Matrix4x4, Matrix4x4)>();
        public static Matrix4x4 modelview { get; set; } = Matrix4x4.identity;
        public static Matrix4x4 projection { get; private set; } = Matrix4x4.identity;
        public static bool invertCulling { get; set; }
        public static bool sRGBWrite { get; set; }
        public static bool wireframe { get; set; }
        public static int mode { get; private set; } = -1;
        public static int vertexCount { get; private set; }
        public static UnityEngine.Color color { get; private set; } = UnityEngine.Color.white;

        public static void PushMatrix() => s_stack.Push((modelview, projection));
        public static void PopMatrix() { if (s_stack.Count > 0) (modelview, projection) = s_stack.Pop(); }
        public static void LoadOrtho() { modelview = Matrix4x4.identity; projection = Matrix4x4.Ortho(0f, 1f, 0f, 1f, -1f, 100f); }
        public static void LoadIdentity() => modelview = Matrix4x4.identity;
        public static void LoadProjectionMatrix(Matrix4x4 mat) => projection = mat;
        public static void MultMatrix(Matrix4x4 m) => modelview = modelview * m;
        public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture) => proj;
        public static void Begin(int mode) { GL.mode = mode; vertexCount = 0; }
        public static void End() => mode = -1;
        public static void Vertex3(float x, float y, float z) => vertexCount++;
        public static void Vertex(Vector3 v) => vertexCount++;
        public static void TexCoord2(float x, float y) { }
        public static void TexCoord(Vector3 v) { }
        public static void Color(UnityEngine.Color c) => color = c;
        public static void Clear(bool clearDepth, bool clearColor, UnityEngine.Color backgroundColor, float depth = 1f) { }
        public static void Flush() { }
        public static void Viewport(Rect pixelRect) { }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
    public enum LightProbeUsage { Off = 0, BlendProbes = 1, UseProxyVolume = 2, CustomProvided = 4 }
    public enum GraphicsTier { Tier1 = 0, Tier2 = 1, Tier3 = 2 }
    public enum CameraEvent
    {
        BeforeDepthTexture = 0, AfterDepthTexture, BeforeDepthNormalsTexture, AfterDepthNormalsTexture, BeforeGBuffer, AfterGBuffer,
        BeforeLighting, AfterLighting, BeforeFinalPass, AfterFinalPass, BeforeForwardOpaque, AfterForwardOpaque,
        BeforeImageEffectsOpaque, AfterImageEffectsOpaque, BeforeSkybox, AfterSkybox, BeforeForwardAlpha, AfterForwardAlpha,
        BeforeImageEffects, AfterImageEffects, AfterEverything, BeforeReflections, AfterReflections, BeforeHaloAndLensFlares, AfterHaloAndLensFlares
    }
    public enum BuiltinRenderTextureType
    {
        PropertyName = -4, BufferPtr = -3, RenderTexture = -2, BindableTexture = -1, None = 0, CurrentActive = 1, CameraTarget = 2,
        Depth = 3, DepthNormals = 4, ResolvedDepth = 5, PrepassNormalsSpec = 7, PrepassLight = 8, PrepassLightSpec = 9,
        GBuffer0 = 10, GBuffer1 = 11, GBuffer2 = 12, GBuffer3 = 13, Reflections = 14, MotionVectors = 15
    }

    // a render target named by a built-in type, a shader property id or a texture
    public struct RenderTargetIdentifier : IEquatable<RenderTargetIdentifier>
    {
        public readonly BuiltinRenderTextureType type;
        public readonly int nameID;
        public readonly Texture texture;
        public RenderTargetIdentifier(BuiltinRenderTextureType type) { this.type = type; nameID = -1; texture = null; }
        public RenderTargetIdentifier(int nameID) { type = BuiltinRenderTextureType.PropertyName; this.nameID = nameID; texture = null; }
        public RenderTargetIdentifier(string name) : this(Shader.PropertyToID(name)) { }
        public RenderTargetIdentifier(Texture tex) { type = BuiltinRenderTextureType.RenderTexture; nameID = -1; texture = tex; }
        public static implicit operator RenderTargetIdentifier(BuiltinRenderTextureType type) => new RenderTargetIdentifier(type);
        public static implicit operator RenderTargetIdentifier(int nameID) => new RenderTargetIdentifier(nameID);
        public static implicit operator RenderTargetIdentifier(string name) => new RenderTargetIdentifier(name);
        public static implicit operator RenderTargetIdentifier(Texture tex) => new RenderTargetIdentifier(tex);
        public bool Equals(RenderTargetIdentifier o) => type == o.type && nameID == o.nameID && ReferenceEquals(texture, o.texture);
        public override bool Equals(object o) => o is RenderTargetIdentifier r && Equals(r);
        public override int GetHashCode() => ((int)type * 397) ^ nameID;
        public static bool operator ==(RenderTargetIdentifier a, RenderTargetIdentifier b) => a.Equals(b);
        public static bool operator !=(RenderTargetIdentifier a, RenderTargetIdentifier b) => !a.Equals(b);
        public override string ToString() => texture != null ? "Texture " + texture.name : type == BuiltinRenderTextureType.PropertyName ? "NameID " + nameID : "Type " + type;
    }

    // records its commands (as readable strings) for a camera to run; nothing is drawn
    public class CommandBuffer : IDisposable
    {
        readonly List<string> m_commands = new List<string>();
        readonly HashSet<int> m_temporaryRTs = new HashSet<int>();
        public string name { get; set; } = "";
        public int sizeInBytes => m_commands.Count * 16;
        public IReadOnlyList<string> commands => m_commands;
        internal int executeCount;
        void Add(string c) => m_commands.Add(c);

        public void Clear() { m_commands.Clear(); m_temporaryRTs.Clear(); }
        public void Release() => Clear();
        public void Dispose() => Release();
        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest) => Add($"Blit {source} -> {dest}");
        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat) => Add($"Blit {source} -> {dest} mat {mat?.name}");
        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat, int pass) => Add($"Blit {source} -> {dest} mat {mat?.name} pass {pass}");
        public void Blit(Texture source, RenderTargetIdentifier dest) => Blit((RenderTargetIdentifier)source, dest);
        public void Blit(Texture source, RenderTargetIdentifier dest, Material mat) => Blit((RenderTargetIdentifier)source, dest, mat);
        public void Blit(Texture source, RenderTargetIdentifier dest, Material mat, int pass) => Blit((RenderTargetIdentifier)source, dest, mat, pass);
        public void CopyTexture(RenderTargetIdentifier src, RenderTargetIdentifier dst) => Add($"CopyTexture {src} -> {dst}");
        public void SetRenderTarget(RenderTargetIdentifier rt) => Add($"SetRenderTarget {rt}");
        public void ClearRenderTarget(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1f) => Add($"ClearRenderTarget {clearDepth} {clearColor} {backgroundColor}");
        public void DrawRenderer(Renderer renderer, Material material, int submeshIndex = 0, int shaderPass = -1) => Add($"DrawRenderer {renderer?.name} mat {material?.name}");
        public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int submeshIndex = 0, int shaderPass = -1, MaterialPropertyBlock properties = null) => Add($"DrawMesh {mesh?.name} mat {material?.name}");
        public void GetTemporaryRT(int nameID, int width, int height, int depthBuffer = 0, FilterMode filter = FilterMode.Point,
            RenderTextureFormat format = RenderTextureFormat.Default, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default, int antiAliasing = 1)
        {
            m_temporaryRTs.Add(nameID);
            Add($"GetTemporaryRT {nameID} {width}x{height} depth {depthBuffer} {filter} {format}");
        }
        public void ReleaseTemporaryRT(int nameID) { m_temporaryRTs.Remove(nameID); Add($"ReleaseTemporaryRT {nameID}"); }
        public void SetGlobalTexture(string name, RenderTargetIdentifier value) => SetGlobalTexture(Shader.PropertyToID(name), value);
        public void SetGlobalTexture(int nameID, RenderTargetIdentifier value) => Add($"SetGlobalTexture {nameID} = {value}");
        public void SetGlobalFloat(int nameID, float value) => Add($"SetGlobalFloat {nameID} = {value}");
        public void SetGlobalVector(int nameID, Vector4 value) => Add($"SetGlobalVector {nameID} = {value}");
        public void SetGlobalColor(int nameID, Color value) => Add($"SetGlobalColor {nameID} = {value}");
        public void SetGlobalFloat(string name, float value) => SetGlobalFloat(Shader.PropertyToID(name), value);
        public void SetGlobalVector(string name, Vector4 value) => SetGlobalVector(Shader.PropertyToID(name), value);
        public void SetGlobalColor(string name, Color value) => SetGlobalColor(Shader.PropertyToID(name), value);
    }
}
