// Stand-in for UnityEngine's Input (engine not available): no device here, so touches, mouse, keys and
// axes are what the host or a test sets (Input.SetTouches, SetMousePosition, SetMouseButton, SetKey,
// SetAxis); "Down"/"Up" hold for the frame after the change. Also the LocationInfo and
// LocationServiceStatus types the Lua bindings name.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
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

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Quote = 39, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Semicolon = 59, Equals = 61, LeftBracket = 91, Backslash = 92, RightBracket = 93, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPeriod, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Numlock = 300, CapsLock, ScrollLock, RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        RightCommand = 309, LeftCommand = 310, LeftWindows = 311, RightWindows = 312,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
        JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3,
    }

    public static class Input
    {
        static Touch[] s_touches = new Touch[0];
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>(), s_down = new HashSet<KeyCode>(), s_up = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_pendingDown = new HashSet<KeyCode>(), s_pendingUp = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();

        public static bool multiTouchEnabled { get; set; } = true;
        public static int touchCount => s_touches.Length;
        public static Touch[] touches => (Touch[])s_touches.Clone();
        public static Touch GetTouch(int index) => s_touches[index];
        public static Vector3 mousePosition { get; private set; }

        // ---- set by the host or tests
        public static void SetTouches(params Touch[] touches) => s_touches = touches ?? new Touch[0];
        public static void SetMousePosition(Vector3 position) => mousePosition = position;
        public static void SetMouseButton(int button, bool pressed) => SetKey(KeyCode.Mouse0 + button, pressed);
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed == s_held.Contains(key)) return;
            if (pressed) { s_held.Add(key); s_pendingDown.Add(key); } else { s_held.Remove(key); s_pendingUp.Add(key); }
        }
        public static void SetAxis(string axisName, float value) => s_axes[axisName] = value;
        /// <summary>Called at the start of each frame: changes made since the last frame become this frame's Down/Up.</summary>
        internal static void BeginFrame()
        {
            s_down.Clear(); s_down.UnionWith(s_pendingDown); s_pendingDown.Clear();
            s_up.Clear(); s_up.UnionWith(s_pendingUp); s_pendingUp.Clear();
        }
        internal static void ResetState()
        {
            s_touches = new Touch[0]; s_held.Clear(); s_down.Clear(); s_up.Clear(); s_pendingDown.Clear(); s_pendingUp.Clear();
            s_axes.Clear(); mousePosition = default; multiTouchEnabled = true;
        }

        public static bool GetKey(KeyCode key) => s_held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => s_down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => s_up.Contains(key);
        static KeyCode Parse(string name) => System.Enum.TryParse(name.Replace(" ", ""), true, out KeyCode k) ? k
            : name.Length == 1 && char.IsDigit(name[0]) ? KeyCode.Alpha0 + (name[0] - '0') : KeyCode.None;
        public static bool GetKey(string name) => GetKey(Parse(name));
        public static bool GetKeyDown(string name) => GetKeyDown(Parse(name));
        public static bool GetKeyUp(string name) => GetKeyUp(Parse(name));
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
        public static float GetAxis(string axisName) => s_axes.TryGetValue(axisName, out var v) ? v : 0f;
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);
    }
}
