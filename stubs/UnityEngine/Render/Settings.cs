// Stand-in for UnityEngine's Projector, RenderSettings, QualitySettings and the post-processing stack types
// (engine not available): values kept, nothing drawn.
using System;

namespace UnityEngine
{
    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }

    public sealed class Projector : Behaviour
    {
        public float nearClipPlane { get; set; } = 0.1f;
        public float farClipPlane { get; set; } = 100f;
        public float fieldOfView { get; set; } = 60f;
        public float aspectRatio { get; set; } = 1f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 10f;
        public int ignoreLayers { get; set; }
        public Material material { get; set; }
    }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; } = new Color(0.212f, 0.227f, 0.259f, 1f);
        public static float ambientIntensity { get; set; } = 1f;
        public static bool fog { get; set; }
        public static Color fogColor { get; set; } = Color.gray;
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Material skybox { get; set; }
    }

    public static class QualitySettings
    {
        public static string[] names { get; } = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
        static int s_level = 3;
        public static int GetQualityLevel() => s_level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) => s_level = Math.Clamp(index, 0, names.Length - 1);
        public static int antiAliasing { get; set; }
        public static int vSyncCount { get; set; } = 1;
        public static int pixelLightCount { get; set; } = 4;
        public static float shadowDistance { get; set; } = 150f;
        public static int masterTextureLimit { get; set; }
        public static float lodBias { get; set; } = 1f;
    }
}

namespace UnityEngine.Rendering.PostProcessing
{
    public sealed class PostProcessResources : ScriptableObject { }

    public sealed class PostProcessLayer : MonoBehaviour
    {
        public PostProcessResources resources { get; private set; }
        public Transform volumeTrigger;
        public LayerMask volumeLayer;
        public bool stopNaNPropagation = true;
        public void Init(PostProcessResources resources) => this.resources = resources;
    }
}
