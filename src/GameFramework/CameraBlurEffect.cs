/*
 * Blurs the camera image as a post effect, then darkens bright areas. OnRenderImage copies the
 * frame into two downsampled temporary textures and runs blurIterations rounds of horizontal (pass
 * 0) and vertical (pass 1) blur between them with a growing radius. It then writes rt1 to the
 * destination through pass 2 using the brightness settings. The textures are kept across frames
 * and released in OnDisable; without a shader the frame is copied unchanged.
 */
using UnityEngine;

namespace GameFramework
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(Camera))]
    public class CameraBlurEffect : MonoBehaviour
    {
        [Range(0f, 5f)]
        public float blurSize = 3.0f;

        [Range(1, 4)]
        public int blurIterations = 2;

        [Range(1, 4)]
        public int downSample = 1;

        public Shader blurShader;
        Material blurMaterial;
        Camera mainCamera;

        // ---------------------------------------------------------
        // 压暗设置 - 抑制背景眩光
        // ---------------------------------------------------------
        [Tooltip("亮度阈值 - 超过此值的区域会被压暗")]
        [Range(0f, 1f)]
        public float brightnessThreshold = 1f;

        [Tooltip("亮度压缩强度 - 值越大压暗效果越明显")]
        [Range(0.1f, 2f)]
        public float brightnessCompression = 0.73f;
        // ---------------------------------------------------------

        RenderTexture rt1;
        RenderTexture rt2;

        /// <summary>
        /// Created on first use; DontSave keeps the material out of saved scenes, which matters
        /// because the component also runs in edit mode.
        /// </summary>
        Material BlurMaterial
        {
            get
            {
                if (blurMaterial == null && blurShader != null)
                {
                    blurMaterial = new Material(blurShader);
                    blurMaterial.hideFlags = HideFlags.DontSave;
                }
                return blurMaterial;
            }
        }

        void Awake()
        {
            mainCamera = GetComponent<Camera>();
            mainCamera.allowMSAA = false;
            mainCamera.renderingPath = RenderingPath.Forward;

            // Falls back to the shader AssetManager returns for CameraBlurEffect when none is
            // assigned in the inspector.
            if (blurShader == null)
            {
                blurShader = AssetManager.Instance.GetShader("CameraBlurEffect");
            }
        }

        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            if (blurShader == null || BlurMaterial == null)
            {
                Graphics.Blit(source, destination);
                return;
            }

            // Integer division: a 1920x1080 frame with downSample 2 gives 960x540.
            int rtWidth = source.width / downSample;
            int rtHeight = source.height / downSample;

            // The textures are reallocated only when the size changes.
            if (rt1 == null ||
                rt1.width != rtWidth ||
                rt1.height != rtHeight)
            {
                if (rt1 != null) RenderTexture.ReleaseTemporary(rt1);
                if (rt2 != null) RenderTexture.ReleaseTemporary(rt2);

                rt1 = RenderTexture.GetTemporary(rtWidth, rtHeight, 0, source.format);
                rt2 = RenderTexture.GetTemporary(rtWidth, rtHeight, 0, source.format);
            }

            Graphics.Blit(source, rt1);

            for (int i = 0; i < blurIterations; i++)
            {
                // The radius grows with each iteration: blurSize 3 with 2 iterations uses 3, then
                // 6. Each iteration ends back in rt1, which the final pass reads.
                BlurMaterial.SetFloat("_BlurSize", blurSize * (i + 1));

                // 水平模糊
                Graphics.Blit(rt1, rt2, BlurMaterial, 0);
                // 垂直模糊
                Graphics.Blit(rt2, rt1, BlurMaterial, 1);
            }

            // 设置压暗参数
            BlurMaterial.SetFloat("_BrightnessThreshold", brightnessThreshold);
            BlurMaterial.SetFloat("_BrightnessCompression", brightnessCompression);

            // 使用压暗Pass进行最终输出
            Graphics.Blit(rt1, destination, BlurMaterial, 2);
        }

        void OnDisable()
        {
            if (rt1 != null) RenderTexture.ReleaseTemporary(rt1);
            if (rt2 != null) RenderTexture.ReleaseTemporary(rt2);
            rt1 = null;
            rt2 = null;
            if (blurMaterial != null)
            {
                // DestroyImmediate also works in edit mode. The BlurMaterial getter builds a new
                // material after re-enabling, since Unity reports a destroyed object as null.
                DestroyImmediate(blurMaterial);
            }
        }
    }
}
