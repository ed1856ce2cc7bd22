/*
 * Post-processing component that, when isTonemapping is on, passes the camera image through
 * toneMat. When tonemapping is off or the material is unusable, it copies the image unchanged.
 * ExecuteInEditMode makes it run in the editor as well.
 */
using UnityEngine; using System.Collections;

[ExecuteInEditMode]
public class TonemappingCtrl : MonoBehaviour {
    public Material toneMat;
    public bool isTonemapping = false;//是否开启ToneMapping

    // Called when start
    void Start()
    {
        // Without a usable material the component disables itself, and Unity then stops calling
        // OnRenderImage.
        if (toneMat == null || toneMat.shader == null || !toneMat.shader.isSupported)
        {
            enabled = false;
            return;
        }
    }

    bool TonemappingFun(RenderTexture source, RenderTexture destination)
    {
        // Create the toneMat the shader at runtime if it is not already created.
        if (toneMat == null)
        {
            // Loads the shader by name; this happens only when toneMat is null.
            toneMat = new Material(Shader.Find("Hidden/ToneMapping"));
        }

        if (toneMat == null || toneMat.shader == null || !toneMat.shader.isSupported)
            return false;
     

        Graphics.Blit(source, destination, toneMat);

        return true;
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (!isTonemapping)
        {
            Graphics.Blit(source, destination);
            return;
        }
        // The temporary texture matches the source's size and format, and it is released on both
        // paths below.
        RenderTexture temp = RenderTexture.GetTemporary(source.width, source.height, 0, source.format);
     
        if(TonemappingFun(source, temp))
        {
            Graphics.Blit(temp, destination);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
        RenderTexture.ReleaseTemporary(temp);
    }
}
