// Stand-in for UnityEngine's Camera (engine not available): values are kept and the view/projection
// maths (world/screen/viewport conversion) is computed for real; Render() renders nothing, it calls
// the pre-cull/pre-render/post-render callbacks and messages, hands the image effects (OnRenderImage) their
// textures and counts the renders; the player loop renders every enabled camera once a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor }
    [Flags] public enum DepthTextureMode { None }
    public enum RenderingPath { UsePlayerSettings = -1, VertexLit, Forward }

    public partial class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
        public static CameraCallback onPreCull, onPreRender, onPostRender;

        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));
        public static Camera current { get; private set; }
        public static Camera[] allCameras => FindObjectsOfType<Camera>().OrderBy(c => c.depth).ToArray();

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);
        public RenderTexture targetTexture { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public bool allowHDR { get; set; } = true;
        public bool allowMSAA { get; set; } = true;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public int renderCount { get; private set; }

        // the area rendered to, in pixels: rect of the target texture or of the screen
        public Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width, h = targetTexture != null ? targetTexture.height : Screen.height;
                Rect r = rect;
                float x0 = Mathf.Clamp01(r.xMin) * w, y0 = Mathf.Clamp01(r.yMin) * h, x1 = Mathf.Clamp01(r.xMax) * w, y1 = Mathf.Clamp01(r.yMax) * h;
                return new Rect(x0, y0, x1 - x0, y1 - y0);
            }
            set
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width, h = targetTexture != null ? targetTexture.height : Screen.height;
                rect = new Rect(value.x / w, value.y / h, value.width / w, value.height / h);
            }
        }
        public int pixelWidth => (int)pixelRect.width;
        public int pixelHeight => (int)pixelRect.height;

        float? m_aspect;
        public float aspect
        {
            get { if (m_aspect.HasValue) return m_aspect.Value; Rect p = pixelRect; return p.height > 0f ? p.width / p.height : 1f; }
            set => m_aspect = value;
        }

        Matrix4x4? m_worldToCamera, m_projection;
        // Unity's view space is right-handed: the camera looks down -z
        public Matrix4x4 worldToCameraMatrix
        {
            get => m_worldToCamera ?? Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
            set => m_worldToCamera = value;
        }
        public Matrix4x4 cameraToWorldMatrix => worldToCameraMatrix.inverse;
        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (m_projection.HasValue) return m_projection.Value;
                if (!orthographic) return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
                float h = orthographicSize, w = h * aspect;
                return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
            }
            set => m_projection = value;
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 v = worldToCameraMatrix.MultiplyPoint3x4(p);
            Vector4 c = projectionMatrix * new Vector4(v.x, v.y, v.z, 1f);
            float w = c.w != 0f ? c.w : 1f;
            return new Vector3((c.x / w + 1f) * 0.5f, (c.y / w + 1f) * 0.5f, -v.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            // unproject the viewport point at the near and far planes, then take the point p.z in front of the camera
            Matrix4x4 inv = projectionMatrix.inverse;
            float nx = p.x * 2f - 1f, ny = p.y * 2f - 1f;
            Vector3 a = inv.MultiplyPoint(new Vector3(nx, ny, -1f)), b = inv.MultiplyPoint(new Vector3(nx, ny, 1f));
            float t = Math.Abs(b.z - a.z) > 1E-12f ? (-p.z - a.z) / (b.z - a.z) : 0f;
            return cameraToWorldMatrix.MultiplyPoint3x4(Vector3.LerpUnclamped(a, b, t));
        }
        public Vector3 ViewportToScreenPoint(Vector3 p) { Rect r = pixelRect; return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z); }
        public Vector3 ScreenToViewportPoint(Vector3 p)
        {
            Rect r = pixelRect;
            return new Vector3(r.width != 0f ? (p.x - r.x) / r.width : 0f, r.height != 0f ? (p.y - r.y) / r.height : 0f, p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
        public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));

        public void Render()
        {
            renderCount++;
            Camera prev = current;
            current = this;
            try
            {
                onPreCull?.Invoke(this);
                gameObject?.SendMessage("OnPreCull", SendMessageOptions.DontRequireReceiver);
                onPreRender?.Invoke(this);
                gameObject?.SendMessage("OnPreRender", SendMessageOptions.DontRequireReceiver);
                RenderImage();
                gameObject?.SendMessage("OnPostRender", SendMessageOptions.DontRequireReceiver);
                onPostRender?.Invoke(this);
            }
            finally { current = prev; }
        }
        // image effects: each enabled OnRenderImage(source, destination), in component order, reads the image so
        // far from a temporary and writes the next one; the last writes the camera's target (null: the screen)
        void RenderImage()
        {
            var fx = GetComponents<MonoBehaviour>().Where(m => m.isActiveAndEnabled)
                .Select(m => (m, f: m.GetType().GetMethod("OnRenderImage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new[] { typeof(RenderTexture), typeof(RenderTexture) }, null))).Where(x => x.f != null).ToArray();
            RenderTexture src = null;
            for (int i = 0; i < fx.Length; i++)
            {
                src ??= RenderTexture.GetTemporary(pixelWidth, pixelHeight, 24, allowHDR ? RenderTextureFormat.DefaultHDR : RenderTextureFormat.Default);
                RenderTexture dst = i == fx.Length - 1 ? targetTexture : RenderTexture.GetTemporary(src.width, src.height, 24, src.format);
                try { fx[i].f.Invoke(fx[i].m, new object[] { src, dst }); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, fx[i].m); }
                RenderTexture.ReleaseTemporary(src);
                src = dst;
            }
        }

        /// <summary>
        /// The buffers are only stored here and never run, while Unity executes each one at its
        /// event when the camera renders.
        /// </summary>
        readonly Dictionary<CameraEvent, List<CommandBuffer>> m_buffers = new Dictionary<CameraEvent, List<CommandBuffer>>();
        public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer)
        {
            if (!m_buffers.TryGetValue(evt, out var l)) m_buffers[evt] = l = new List<CommandBuffer>();
            l.Add(buffer);
        }
        public void RemoveCommandBuffer(CameraEvent evt, CommandBuffer buffer) { if (m_buffers.TryGetValue(evt, out var l)) l.Remove(buffer); }
        public CommandBuffer[] GetCommandBuffers(CameraEvent evt) => m_buffers.TryGetValue(evt, out var l) ? l.ToArray() : new CommandBuffer[0];
    }
}
