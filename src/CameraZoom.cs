/*
 * Turns a two-finger touch gesture into camera changes stored on the shared GameConfig. A sideways
 * swipe with both fingers in the same direction adds to the lens rotation, and any other
 * two-finger move changes distance and angle together within the public limits. Update records
 * baselines on the first frame with exactly two touches, then passes the midpoint x or the finger
 * gap to UpdateRotation or UpdateZoom. Those write the config, call the Lua function
 * UpdateCameraConfig and save the values in PlayerPrefs. Start snapshots the config as defaults
 * that ResetDefault restores.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Common.Utils;

using GameFramework;

public class CameraZoom : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the static Enable and CameraResetDefault act through it.
    /// </summary>
    private static CameraZoom   _instance;

    public const string CAMERQ_ZOOM_ANGLE = "CAMERQ_ZOOM_ANGLE";
    public const string CAMERQ_ZOOM_DISTANCE = "CAMERQ_ZOOM_DISTANCE";
    public const string CAMERQ_ZOOM_ANGLE_Y = "CAMERQ_ZOOM_ANGLE_Y";
    public float distanceRate = 0.13f;                      /// 视角拉伸速率
    public float rotationRate = 0.2f;                      /// 视角旋转速率
    public int maxDistance = 17;                            /// 最远拍摄距离
    public int minDistance = 11;                            /// 最近拍摄距离
    public int maxAngle = 38;                               /// 最大拍摄角度
    public int minAngle = 32;                               /// 最小拍摄角度

    /// <summary>
    /// Falls back to GameConfig.instance when left unassigned.
    /// </summary>
    public GameConfig                   gameConfig; 
    /// <summary>
    /// These three defaults are copied from gameConfig in InitZoom at Start and written back by
    /// ResetDefault.
    /// </summary>
    public float                        ameraLensRotationDefault = 0.0f; 
    public float                        cameraAngleDefault;
    public float                        cameraDistanceDefault;

    /// <summary>
    /// True while no two-finger gesture is in progress; the next two-touch frame only records
    /// baselines and then sets it false.
    /// </summary>
    private bool                        cleared;
    /// <summary>
    /// Taken at gesture start from NGUI's hovered object; while true the whole gesture is ignored.
    /// </summary>
    private bool                        _overUI;

    private Vector3                     point1 = new Vector3();
    private Vector3                     point2 = new Vector3();

    private Vector3                     _zoomPos = new Vector3();
    /// <summary>
    /// Finger gap in pixels at the previous handled frame, the base of each zoom step.
    /// </summary>
    private float                       _lastMag = 0;
    /// <summary>
    /// Midpoint x of the two touches at the previous handled frame, the base of each rotation step.
    /// </summary>
    private float                       _rotationPosX = 0;

    private bool                        _rotateTouch1 = false;
    private bool                        _rotateTouch2 = false;

    /// <summary>
    /// Toggling enabled stops or resumes Update; does nothing before Awake has set the instance.
    /// </summary>
    public static void Enable(bool val)
    {
        if (_instance)
        {
            _instance.enabled = val;
        }
    }
    private void Awake()
    {

        // A second CameraZoom throws, so the static instance is never replaced.
        if (_instance != null)
        {
            throw new UnityException();
        }

        _instance = this;

        Input.multiTouchEnabled = true;

    }
    private void Start()
    {
        InitZoom();
    }

    private void InitZoom()
    {
        if (!gameConfig)
        {
            gameConfig = GameConfig.instance;
        }
        // Captured after the config is resolved, so ResetDefault has values to return to.
        ameraLensRotationDefault = gameConfig.cameraLensRotation;
        cameraAngleDefault = gameConfig.cameraAngle;
        cameraDistanceDefault = gameConfig.cameraDistance;

        Clear();
    }
    private void Clear()
    {
        _lastMag = 0f;
        _zoomPos.Set(0f, 0f, 0f);
        // Placeholder only; the next gesture overwrites it with a real midpoint before it is read.
        _rotationPosX = float.MinValue;

        _rotateTouch1 = false;
        _rotateTouch2 = false;
        _overUI = false;

        cleared = true;
        
    }

    /// <summary>
    /// Two touches: both sliding sideways the same way turn the lens by the move of their midpoint;
    /// anything else zooms by the change of the gap between them. A gesture that starts over the UI
    /// is left to the UI until the fingers lift.
    /// </summary>
    void Update()
    {
        // Any touch count other than two ends the gesture; Clear runs once, guarded by cleared, so
        // the next two-finger touch starts fresh.
        if (Input.touchCount != 2)
        {
            if (!cleared)
            {
                Clear();
            }
            return;
        }
        Touch touch1 = Input.GetTouch(0);
        Touch touch2 = Input.GetTouch(1);
        point1 = touch1.position;
        point2 = touch2.position;
        float mag = Vector3.Distance(point1, point2);
        float x = (point1.x + point2.x) * 0.5f;
        // First frame of a gesture stores gap and midpoint without moving the camera, so the first
        // step is not measured from stale values.
        if (cleared)
        {
            cleared = false;
            _overUI = UICamera.hoveredObject != null;
            _lastMag = mag;
            _rotationPosX = x;
            return;
        }
        // Nothing happens on frames where neither finger moved.
        if (_overUI || (touch1.phase != TouchPhase.Moved && touch2.phase != TouchPhase.Moved))
        {
            return;
        }
        // A finger counts as sideways when its horizontal move is larger than its vertical one.
        _rotateTouch1 = Mathf.Abs(touch1.deltaPosition.x) > Mathf.Abs(touch1.deltaPosition.y);
        _rotateTouch2 = Mathf.Abs(touch2.deltaPosition.x) > Mathf.Abs(touch2.deltaPosition.y);
        // Rotation needs both fingers sideways with x deltas of the same sign; each branch
        // refreshes the other baseline so a later switch of mode does not apply a jump.
        if (_rotateTouch1 && _rotateTouch2 && touch1.deltaPosition.x * touch2.deltaPosition.x > 0f)
        {
            UpdateRotation(x);
            _lastMag = mag;
        }
        else
        {
            UpdateZoom(mag);
            _rotationPosX = x;
        }
    }

    private void UpdateZoom(float mag)
    {
        if (!gameConfig)
        {
            gameConfig = GameConfig.instance;
        }

        // With the defaults angleRate is 0.13 * (38 - 32) / (17 - 11) = 0.13, so angle and
        // distance change by the same amount per pixel.
        float angleRate = distanceRate * ((maxAngle - minAngle) * 1f / (maxDistance - minDistance));
        float deltaMag= mag - _lastMag;
        float distance, angle;
        // Spreading fingers lowers distance and angle, clamped at the minimums; pinching raises
        // them, clamped at the maximums. Example: gap grows by 10 px from distance 15 and angle
        // 36, giving 13.7 and 34.7.
        if (deltaMag > 0)
        {
            distance = gameConfig.cameraDistance - deltaMag * distanceRate;
            if(distance < minDistance)
            {
                distance = minDistance;
            }
            angle = gameConfig.cameraAngle - deltaMag * angleRate;
            if (angle < minAngle)
            {
                angle = minAngle;
            }
        }
        else
        {
            distance = gameConfig.cameraDistance - deltaMag * distanceRate;
            if (distance > maxDistance)
            {
                distance = maxDistance;
            }
            angle = gameConfig.cameraAngle - deltaMag * angleRate;
            if (angle > maxAngle)
            {
                angle = maxAngle;
            }
        }

        gameConfig.cameraDistance = distance;
        gameConfig.cameraAngle = angle;
        _lastMag = mag;

        LuaClientExtend.CallLuaFunction("UpdateCameraConfig");

        PlayerPrefs.SetFloat(CAMERQ_ZOOM_ANGLE, gameConfig.cameraAngle);
        PlayerPrefs.SetFloat(CAMERQ_ZOOM_DISTANCE, gameConfig.cameraDistance);
    }

    private void UpdateRotation(float newX)
    {
        // Example: midpoint moving 50 px right at rate 0.2 adds 10 to the lens rotation; no clamp
        // applies.
        gameConfig.cameraLensRotation += (newX - _rotationPosX) * rotationRate;
        _rotationPosX = newX;

        LuaClientExtend.CallLuaFunction("UpdateCameraConfig");

        PlayerPrefs.SetFloat(CAMERQ_ZOOM_ANGLE_Y, gameConfig.cameraLensRotation);
    }

    //恢复摄像机镜头为初始状态
    private void ResetDefault()
    {
        // Restores the values captured at Start, notifies Lua and saves all three keys.
        gameConfig.cameraLensRotation = ameraLensRotationDefault;
        gameConfig.cameraAngle = cameraAngleDefault;
        gameConfig.cameraDistance = cameraDistanceDefault;

        LuaClientExtend.CallLuaFunction("UpdateCameraConfig");

        PlayerPrefs.SetFloat(CAMERQ_ZOOM_ANGLE, gameConfig.cameraAngle);
        PlayerPrefs.SetFloat(CAMERQ_ZOOM_DISTANCE, gameConfig.cameraDistance);
        PlayerPrefs.SetFloat(CAMERQ_ZOOM_ANGLE_Y, gameConfig.cameraLensRotation);
    }

    //外部调用恢复摄像机镜头为初始状态
    public static void CameraResetDefault()
    {
        // Works only after Awake has set the instance.
        _instance.ResetDefault();
    }
}
