/*
 * Camera image effect that passes each rendered frame through the assigned material with its
 * _grayScale float set from grayScaleAmount, or copies the frame unchanged when no material is
 * assigned.
 */
using UnityEngine;
using UnityEngine.Rendering;
// 场景灰色显示

namespace Core
{
    [RequireComponent(typeof(Camera))]
    public class SceneGray : MonoBehaviour
    {
        public Material material;
        float grayScaleAmount = 1;

        void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
        {
            if (material != null)
            {
                material.SetFloat("_grayScale", grayScaleAmount);
                Graphics.Blit(sourceTexture, destTexture, material);
            }
            else
            {
                Graphics.Blit(sourceTexture, destTexture);
            }
        }

        void Update()
        {
            // Keeps the value in 0 to 1 before the next render uses it.
            grayScaleAmount = Mathf.Clamp(grayScaleAmount, 0, 1);
        }

        void OnDisable() { }
    }
}
