/*
 * Renders what a hidden camera sees from the projector's position into a render texture and feeds
 * that texture to the Projector's material as _ShadowTex, following a target transform. Awake
 * needs a Projector on the same object and adds a disabled Camera, so the camera renders only when
 * Update calls Render. Start creates the texture and configures the camera once, and OnDestroy
 * returns the texture to Unity's temporary pool.
 */
using UnityEngine;

public class SimpleShadowProjector : MonoBehaviour
{
    public int projectorWidth = 900;
    public int projectorHeight = 500;
    public Vector3 projectorAngle = new Vector3(45, -140, -180);
    public Vector3 offsetPos = Vector3.back * 1f;

    public Transform trfTarget;

    private Transform _trf;
    private Camera _pjCamera;
    private RenderTexture _shadowRT;
    private Projector _projector;
    private Material _pjMaterial;
    /// <summary>
    /// Frame counter that Update uses to render every third frame while the target is still.
    /// </summary>
    private int _count = 0;
    private Vector3 _lastPos = new Vector3();
    /// <summary>
    /// Clear colour of transparent white, so areas the camera draws nothing into stay at alpha 0.
    /// </summary>
    private Color _color = new Color(1, 1, 1, 0);
    private float orthographicSize = 4.6f;
    private float fieldOfView = 38.0f;

    public RenderTexture GetShadowRT()
    {
        return _shadowRT;
    }

    void Awake()
    {
        _trf = transform;
        _projector = gameObject.GetComponent<Projector>();
        _pjMaterial = _projector.material;
        _pjCamera = gameObject.AddComponent<Camera>();
        _pjCamera.enabled = false;
    }

    void Start()
    {
        if (_shadowRT == null)
        {
            // Picks the first supported format: ARGB4444, then ARGB1555, then the platform
            // default.
            if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGB4444))
            {
				_shadowRT = RenderTexture.GetTemporary(projectorWidth, projectorHeight, 0, RenderTextureFormat.ARGB4444, RenderTextureReadWrite.Linear);
            }
            else if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGB1555))
            {
				_shadowRT = RenderTexture.GetTemporary(projectorWidth, projectorHeight, 0, RenderTextureFormat.ARGB1555, RenderTextureReadWrite.Linear);
            }
            else
            {
				_shadowRT = RenderTexture.GetTemporary(projectorWidth, projectorHeight, 0, RenderTextureFormat.Default, RenderTextureReadWrite.Linear);
            }
            _shadowRT.autoGenerateMips = false;
            _shadowRT.useMipMap = false;
            _shadowRT.filterMode = FilterMode.Trilinear;
            _shadowRT.anisoLevel = 1;
            _shadowRT.hideFlags = HideFlags.DontSave;


            _pjCamera.targetTexture = _shadowRT;
            _pjCamera.clearFlags = CameraClearFlags.SolidColor;
            _pjCamera.backgroundColor = _color;

            // The camera's clip planes and aspect are copied from the projector.
            _pjCamera.farClipPlane = _projector.farClipPlane;
            _pjCamera.nearClipPlane = _projector.nearClipPlane;

            // The camera is orthographic, so the fieldOfView set next has no effect on its render
            // unless orthographic is turned off.
            _pjCamera.orthographic = true;
            _pjCamera.orthographicSize = orthographicSize;
            
            _pjCamera.fieldOfView = fieldOfView;
            
            _pjCamera.aspect = _projector.aspectRatio;
            _pjCamera.depthTextureMode = DepthTextureMode.None;
            _pjCamera.renderingPath = RenderingPath.VertexLit;
            // Rotation is applied before position because UpdatePos offsets along the object's own
            // axes.
            UpdateAngle();
            UpdatePos();
            _pjMaterial.SetTexture("_ShadowTex", _shadowRT);
        }

        // Called on a component, this keeps the whole GameObject across scene loads.
        DontDestroyOnLoad(this);
    }

    private void OnDestroy()
    {
        if (_shadowRT != null)
        {
            RenderTexture.ReleaseTemporary(_shadowRT);
            _shadowRT = null;
        }
    }

    /// <summary>
    /// Renders on every frame the target has moved, and otherwise only when _count is a multiple of
    /// 3: with _count at 4, 5 and 6 and no movement, only 6 renders. Nothing renders without a
    /// target.
    /// </summary>
    void Update()
    {
        if (trfTarget != null)
        {
         if (trfTarget.position != _lastPos)
         {
                UpdatePos();
                _pjCamera.Render();
         }
         else
         {

                if (_count % 3 == 0)
                {
                    _pjCamera.Render();
                }   
         }
            _count++;
        }
    }

    public void SetCullingMask(int mask)
    {
        _pjCamera.cullingMask = mask;
    }

    public void UpdatePos()
    {
        if (trfTarget == null)
        {
            return;
        }
        _lastPos = trfTarget.position;
        _trf.position = _lastPos;
        // Translate works in local space by default, so offsetPos (one unit back) moves the
        // projector one unit opposite its own forward direction.
        _trf.Translate(offsetPos);
    }

    public void UpdateAngle()
    {
        _trf.eulerAngles = projectorAngle;
    }

    /// <summary>
    /// Keeps the stored value, the camera and the projector in step; SetOrthographicSize does the
    /// same for size.
    /// </summary>
    public void SetFieldView(float value)
    {
        fieldOfView = value;
        _pjCamera.fieldOfView = value;
        _projector.fieldOfView = value;
    }

    public void SetOrthographicSize(float size)
    {
        orthographicSize = size;
        _projector.orthographicSize = size;
        _pjCamera.orthographicSize = size;
    }

    /// <summary>
    /// Returns the same texture as GetShadowRT; it is null before Start and after OnDestroy.
    /// </summary>
    public RenderTexture GetRenderTexture()
    {
        return _shadowRT;
    }
}
