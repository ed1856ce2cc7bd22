/*
 * Serves as a base for camera post effects: it runs in edit mode on a Camera and builds a material
 * from the assigned shader the first time _Material is read.
 */
using UnityEngine;


[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]

public class PostEffectBase : MonoBehaviour
{

    public Shader shader;
    private Material _material;
    public Material _Material
    {
        get
        {
            if (_material == null)
            {
                // Retried on every read while the result stays null, as with no shader or an
                // unsupported one.
                _material = GenerateMaterial(shader);
            }
            return _material;
        }
    }

    protected Material GenerateMaterial(Shader shader)
    {
        if (shader == null) return null;
        if (!shader.isSupported)
        {
            return null;
        }
        Material material = new Material(shader);
        // DontSave keeps the runtime material out of saved scenes.
        material.hideFlags = HideFlags.DontSave;
        if (material)
        {
            return material;
        }
        else
        {
            return null;
        }
    }


}
