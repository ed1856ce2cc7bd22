/*
 * Scrolls the texture offset of the renderer's first material by xspeed and yspeed per second,
 * restarting from zero on each enable.
 */
using UnityEngine;

public class UvAnimation : MonoBehaviour {
    //UV速度:U和V方向
    public float xspeed;
    public float yspeed;
    private Material _material;
    public Material material
    {
        get
        {
            if (_material == null)
            {
                // Renderer.materials returns per-renderer copies, so other objects sharing the
                // material stay still; OnDestroy destroys this copy.
                _material = GetComponent<Renderer>().materials[0];
            }
            return _material;
        }
    }
    private Vector2 v2;
    void OnEnable()
    {
        v2 = Vector2.zero;
    }


    void Update () {
        if (enabled == true)
        {
            // Example: xspeed 0.5 for 2 seconds moves the offset to x = 1.
            v2.x += Time.deltaTime * xspeed;
            v2.y += Time.deltaTime * yspeed;

            material.mainTextureOffset = v2;
        }
    }

    void OnDestroy()
    {
        if (_material != null)
        {
            Destroy(_material);
        }
    }
}
