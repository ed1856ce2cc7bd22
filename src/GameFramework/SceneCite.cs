/*
 * Static holder for the main and UI cameras and the UI root, plus counted toggles for UI ambient
 * light and touch input. Init must run before the other members, since they read the cameras it
 * caches. The ambient light and touch locks are reference counts, so each request should be
 * matched by one release. Camera masking saves and restores the two culling masks.
 */
using UnityEngine;
using GameFramework;
using UnityEngine.Rendering.PostProcessing;

namespace GameFramework
{
    public class SceneCite : MonoBehaviour
    {
        private static Camera _mainCamera;
        private static Camera _uiCamera2D;
        private static Transform _uiLayer2D;
        #region attr
        public static Camera mainCamera
        {
            get { return _mainCamera; }
        }

        public static Camera uiCamera2D
        {
            get { return _uiCamera2D; }
        }

        public static Transform uiLayer2D
        {
            get { return _uiLayer2D; }
        }

        /// <summary>
        /// Size of the display the main window is on, not of the window itself.
        /// </summary>
        public static Vector2 GetScreenWH
        {
            get { return new Vector2(Screen.mainWindowDisplayInfo.width, Screen.mainWindowDisplayInfo.height); }
        }
        #endregion
        public static void Init()
        {
            // Both roots are kept across scene loads. The UI camera is the child named "Camera"
            // under UIRootPrefab and takes the main camera's viewport rect.
            _mainCamera = Camera.main;
            DontDestroyOnLoad(_mainCamera.gameObject);
            _uiLayer2D = GameObject.Find("UIRootPrefab").transform;
            DontDestroyOnLoad(_uiLayer2D.gameObject);
            _uiCamera2D = _uiLayer2D.Find("Camera").GetComponent<Camera>();
            uiCamera2D.rect = _mainCamera.rect;
        }

        /// <summary>
        /// Does nothing if the camera already has a PostProcessLayer. A layer of 0 falls back to
        /// the layer named "Camera"; for layer 8 the volume mask is 1 &lt;&lt; 8 = 256.
        /// </summary>
        public static void InitPostProcess(Camera camera, PostProcessResources postResource, int layer = 0)
        {
            if (camera.GetComponent<PostProcessLayer>() == null)
            {
                var postLayer = camera.gameObject.AddComponent<PostProcessLayer>();
                postLayer.Init(postResource);
                postLayer.volumeTrigger = camera.transform;
                layer = layer != 0 ? layer : LayerMask.NameToLayer("Camera");
                postLayer.volumeLayer = 1 << layer;
                camera.allowHDR = true;
            }
        }

        public static void ClearCamera()
        {
            // Saves both culling masks and sets them to 0 so neither camera renders; RevertCamera
            // restores them. A second ClearCamera before RevertCamera would save the zero masks,
            // so the two calls must be paired.
            uiCameraMask = uiCamera2D.cullingMask;
            uiCamera2D.cullingMask = 0;
            mainMask = _mainCamera.cullingMask;
            _mainCamera.cullingMask = 0;
        }

        public static void RevertCamera()
        {
            uiCamera2D.cullingMask = uiCameraMask;
            _mainCamera.cullingMask = mainMask;
        }

        public static Color uiLight = new Color(0.6734f, 0.7033f, 0.8867f);
        private static int uiCameraMask = 0;
        private static int mainMask = 0;

        public static int _ambientLightCount;
        public static Color sceneLight;
        public static void ChangeAmbientLight()
        {
            // Only the first request saves the scene's ambient color and applies uiLight; nested
            // requests only raise the count. Example: two calls followed by one ReverAmbientLight
            // leave uiLight in place.
            _ambientLightCount++;
            if (_ambientLightCount == 1)
            {
                sceneLight = RenderSettings.ambientLight;
                RenderSettings.ambientLight = uiLight;
            }
        }

        public static void ReverAmbientLight()
        {
            // The count is clamped at 0. The scene color is restored only if ambient is still
            // uiLight, so a color that something else set in the meantime is kept.
            _ambientLightCount--;
            if (_ambientLightCount <= 0)
            {
                _ambientLightCount = 0;
                if (RenderSettings.ambientLight == uiLight)
                {
                    RenderSettings.ambientLight = sceneLight;
                }
            }
        }

        public static void UpdateSceneAmbientLight()
        {
            // While any request is active, an ambient color changed by something else is saved as
            // the new scene color and uiLight is applied again.
            if (_ambientLightCount > 0 && RenderSettings.ambientLight != uiLight)
            {
                sceneLight = RenderSettings.ambientLight;
                RenderSettings.ambientLight = uiLight;
            }
        }   


        //禁止触摸(计数方式) !!!
        private static int _disableTimes = 0;
        public static bool disableTouch
        {
            get { return _disableTimes > 0; }
            set
            {
                // Setting true adds a lock and setting false removes one, clamped at 0, so touch
                // stays off until every lock is released. Example: true, true, false leaves one
                // lock.
                _disableTimes += value ? 1 : -1;
                if (_disableTimes < 0) _disableTimes = 0;
                _AdjustEventSystem();
            }
        }
        public static void ResetDisableTouch()
        {
            // This clears every lock and updates the event system so touch is enabled again.
            _disableTimes = 0;
            _AdjustEventSystem();
        }

        /// <summary>
        /// Has the same effect as SetJesture.
        /// </summary>
        public static void EnableCameraOpreate(bool val)
        {
            CameraZoom.Enable(val);
        }

        static UICamera _eventSystem = null;
        static void _AdjustEventSystem()
        {
            // The UICamera component on the UI camera is looked up once and cached. Its enabled
            // flag is written only when it differs from the wanted state.
            if (_eventSystem == null)
            {
                _eventSystem = uiCamera2D.GetComponent<UICamera>();
            }
            if (disableTouch)
            {
                //禁止ngui触摸
                if (_eventSystem.enabled)
                {
                    _eventSystem.enabled = false;
                }
            }
            else
            {
                if (!_eventSystem.enabled)
                {
                    _eventSystem.enabled = true;
                }
            }
        }

        //摄像机推拉功能
        public static void SetJesture(bool val)
        {
            CameraZoom.Enable(val);
        }

        //重置摄像机到默认值
        public static void CameraResetDefault()
        {
            CameraZoom.CameraResetDefault();
        }
    }
}
