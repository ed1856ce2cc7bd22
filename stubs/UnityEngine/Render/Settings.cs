// Stand-in for UnityEngine's Projector, RenderSettings and the post-processing stack types
// (engine not available): values kept, nothing drawn.
using System;

namespace UnityEngine
{
    public sealed class Projector : Behaviour
    {
        public float nearClipPlane { get; set; } = 0.1f;
        public float farClipPlane { get; set; } = 100f;
        public float fieldOfView { get; set; } = 60f;
        public float aspectRatio { get; set; } = 1f;
        public float orthographicSize { get; set; } = 10f;
        public Material material { get; set; }
    }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; } = new Color(0.212f, 0.227f, 0.259f, 1f);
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
        /// <summary>
        /// Only stores the resources here, while the package's Init also sets up the layer's effect
        /// bundles.
        /// </summary>
        public void Init(PostProcessResources resources) => this.resources = resources;
    }
}
