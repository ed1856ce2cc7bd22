// Stand-in for UnityEngine's Input (engine not available): no device here, so touches are what the host
// or a test sets (Input.SetTouches). Also the KeyCode, LocationInfo and LocationServiceStatus types the
// Lua bindings name.
namespace UnityEngine
{
    public enum TouchPhase { Began, Moved }
    public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public struct LocationInfo
    {
        public float latitude { get; set; }
        public float longitude { get; set; }
        public float altitude { get; set; }
        public float horizontalAccuracy { get; set; }
        public float verticalAccuracy { get; set; }
        public double timestamp { get; set; }
    }

    public enum KeyCode { }

    public static class Input
    {
        static Touch[] s_touches = new Touch[0];

        public static bool multiTouchEnabled { get; set; } = true;
        public static int touchCount => s_touches.Length;
        public static Touch GetTouch(int index) => s_touches[index];
        public static Vector3 mousePosition { get; private set; }

        // ---- set by the host or tests
        public static void SetTouches(params Touch[] touches) => s_touches = touches ?? new Touch[0];
        internal static void ResetState()
        {
            s_touches = new Touch[0]; mousePosition = default; multiTouchEnabled = true;
        }
    }
}
