using UnityEngine;

/// <summary>
/// Camera blur image effect: the image is copied at a quarter size, blurred by iterations passes
/// whose sample offset grows by blurSpread each pass, and copied back up. Without a shader (or one
/// the device cannot run) the image passes through unchanged.
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class BlurEffect : PostEffectBase
{
    [Range(0, 10)]
    public int iterations = 3;

    [Range(0f, 1f)]
    public float blurSpread = 0.6f;

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Material material = _Material;
        if (material == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        int width = source.width / 4;
        int height = source.height / 4;
        RenderTexture buffer = RenderTexture.GetTemporary(width, height, 0);
        Graphics.Blit(source, buffer);
        for (int i = 0; i < iterations; i++)
        {
            // The sample offset in texels: 1, then 1 + spread, 1 + 2 * spread ...
            material.SetFloat("_BlurOffset", 1f + i * blurSpread);
            RenderTexture next = RenderTexture.GetTemporary(width, height, 0);
            Graphics.Blit(buffer, next, material, 0);
            RenderTexture.ReleaseTemporary(buffer);
            buffer = next;
        }
        Graphics.Blit(buffer, destination);
        RenderTexture.ReleaseTemporary(buffer);
    }
}
