/*
 * Moves the main texture offset of the renderer's first material at xspeed and yspeed units per
 * second, resetting to zero whenever the component is enabled.
 */
using UnityEngine;

public class UvRoll : MonoBehaviour {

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
                // Fetched through materials, which hands out a per-renderer copy; that copy is
                // destroyed in OnDestroy.
                _material = GetComponent<Renderer>().materials[0];
            }
            return _material;
        }
    }
    private Vector2 v2;
    void OnEnable () {
        v2 = Vector2.zero;
	}


	void Update () {
        if (enabled == true)
        {
            // Offset accumulates without wrapping; yspeed -0.25 over 4 seconds gives y = -1.
            v2.x += Time.deltaTime * xspeed;
            v2.y += Time.deltaTime * yspeed;

            material.mainTextureOffset = v2;
        }
	}
	void OnDestroy()
	{
        if (_material)
        {
            Destroy(_material);
            _material = null;
        }
    }
}
