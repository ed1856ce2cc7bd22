/*
 * Renders the attached camera once into a new screen-sized RGB565 render texture with 16-bit
 * depth, then returns that texture to the caller.
 */
using UnityEngine;

public class CaptrueCamera : MonoBehaviour
{
    public RenderTexture GetTexture()
    {
        var _temp = RenderTexture.active;
        var _camera = GetComponent<Camera>();
        var _target = new RenderTexture(Screen.width, Screen.height, 16, RenderTextureFormat.RGB565);
        _camera.targetTexture = _target;
        _camera.Render();
        RenderTexture.active = _target;
        _camera.targetTexture = null;

        RenderTexture.active = _temp;
        return _target;
    }
}
