/*
 * Keeps a camera orthographic, with its size set to half its viewport's pixel height times the
 * transform's world Y scale.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Orthographic Camera")]
public class UIOrthoCamera : MonoBehaviour
{
    Camera mCam;
    Transform mTrans;

    void Start()
    {
        mCam = GetComponent<Camera>();
        mTrans = transform;
        mCam.orthographic = true;
    }

    void Update()
    {
        float scale = (mCam.rect.yMin * Screen.height);
        // A full-height rect on a 1080-pixel screen at scale 1 gives a size of 540.
        float newSize = (mCam.rect.yMax * Screen.height - scale) * 0.5f * mTrans.lossyScale.y;
        if (!Mathf.Approximately(mCam.orthographicSize, newSize)) mCam.orthographicSize = newSize;
    }
}
