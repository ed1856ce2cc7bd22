// Stand-in for UnityEngine's immediate-mode GUI (engine not available): styles and the GUI colour are kept,
// draw calls are counted, and a button is never clicked (no input reaches it).
namespace UnityEngine
{
    public enum TextAnchor { MiddleCenter = 4 }
    public enum FontStyle { Bold = 1 }
    public enum ScaleMode { StretchToFill, ScaleToFit = 2 }

    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
        public Texture2D background { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyle() { }
        public GUIStyle(GUIStyle other)
        {
            alignment = other.alignment; fontSize = other.fontSize; fontStyle = other.fontStyle; wordWrap = other.wordWrap; richText = other.richText;
            normal = new GUIStyleState { textColor = other.normal.textColor, background = other.normal.background };
        }
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; } = true;
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }

    public sealed class GUISkin
    {
        public GUIStyle label { get; set; } = new GUIStyle { wordWrap = true, normal = new GUIStyleState { textColor = new Color(0.9f, 0.9f, 0.9f) } };
    }

    public enum EventType { MouseDrag = 3, ScrollWheel = 6, Used = 12 }

    // the GUI event being handled; there is none outside an OnGUI call
    public sealed class Event
    {
        public static Event current { get; set; }
        public EventType type { get; set; }
        public Vector2 mousePosition { get; set; }
        public bool isMouse => type <= EventType.MouseDrag || type == EventType.ScrollWheel;
        public void Use() => type = EventType.Used;
    }

    public static class GUIUtility
    {
        /// <summary>
        /// This value is only kept in memory in this stub, whereas Unity's property reads and
        /// writes the system clipboard.
        /// </summary>
        public static string systemCopyBuffer { get; set; } = "";
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; } = new GUISkin();
        public static Color color { get; set; } = Color.white;
        public static int drawCount { get; private set; }
        public static void Label(Rect position, string text) => Label(position, text, skin.label);
        public static void Label(Rect position, string text, GUIStyle style) => drawCount++;
        public static void Box(Rect position, string text) => drawCount++;
        public static bool Button(Rect position, string text) { drawCount++; return false; }
        public static void DrawTexture(Rect position, Texture image) => DrawTexture(position, image, ScaleMode.StretchToFill);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => drawCount++;
    }
}
