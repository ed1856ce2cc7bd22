// Stand-in for NGUI's text layout (NGUIText), helpers (NGUIMath, NGUITools), EventDelegate,
// BetterList and Localization (the NGUI toolkit is not served by any registry).
// Text is laid out in a fixed-width font: a glyph is fontSize/2 wide, or fontSize for East Asian
// wide characters; spacingX is added after every glyph; a line is fontSize + spacingY high. With
// encoding on, colour and style tags ([rrggbb], [rrggbbaa], [-], [b], [/b], [url=..] ...) take no room.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right }

    // Project additions (set per language by LocalizeMgr):
    /// <summary>Lines break only at spaces: a word longer than the line is not split.</summary>
    public static bool spaceLineFeed;
    /// <summary>The last glyph of a line needs only half its width to fit (trailing marks may overhang).</summary>
    public static bool isReduceLast_Width;
    /// <summary>Lines may break between any two characters (no word wrapping).</summary>
    public static bool eastern;

    public static Font dynamicFont;
    public static Object bitmapFont;
    // The layout state a label copies in with UILabel.UpdateNGUIText. A width or height of 0 is unlimited.
    public static int fontSize = 16, rectWidth, rectHeight, maxLines;
    public static float spacingX, spacingY;
    public static bool encoding = true;
    public static Alignment alignment = Alignment.Left;

    public static float lineHeight => fontSize + spacingY;

    public static bool IsWide(char c) =>
        (c >= 0x1100 && c <= 0x115F) || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3) ||
        (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60) || (c >= 0xFFE0 && c <= 0xFFE6);

    public static float GlyphWidth(char c) => IsWide(c) ? fontSize : fontSize * 0.5f;

    static readonly Regex sTag = new Regex(@"\G\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bisuc]|/?su[bp]|url=[^\]]*|/url)\]");

    /// <summary>Length of the encoding tag starting at index, or 0.</summary>
    public static int ParseSymbol(string text, int index)
    {
        if (!encoding || text[index] != '[') return 0;
        var m = sTag.Match(text, index);
        return m.Success ? m.Length : 0;
    }

    static float LineWidth(string line)
    {
        float w = 0; bool any = false;
        for (int i = 0; i < line.Length; i++)
        {
            int tag = ParseSymbol(line, i);
            if (tag > 0) { i += tag - 1; continue; }
            w += GlyphWidth(line[i]) + spacingX; any = true;
        }
        return any ? w - spacingX : 0f;
    }

    /// <summary>
    /// Wraps text to rectWidth and keeps the lines that fit rectHeight and maxLines. A break at a
    /// space replaces the space with '\n'; a break inside a word inserts '\n'. Returns false when
    /// lines had to be dropped.
    /// </summary>
    public static bool WrapText(string text, out string finalText)
    {
        finalText = text ?? "";
        if (finalText.Length == 0) return true;
        int maxL = maxLines > 0 ? maxLines : int.MaxValue;
        if (rectHeight > 0) maxL = Math.Min(maxL, lineHeight > 0 ? (int)((rectHeight + spacingY) / lineHeight) : int.MaxValue);
        var lines = new List<string>();
        foreach (var para in finalText.Split('\n')) WrapLine(para, lines);
        bool fits = lines.Count <= maxL;
        if (lines.Count > maxL) lines.RemoveRange(maxL, lines.Count - maxL);
        finalText = string.Join("\n", lines);
        return fits;
    }

    static void WrapLine(string para, List<string> lines)
    {
        if (rectWidth <= 0) { lines.Add(para); return; }
        int start = 0, lastBreak = -1, i = 0;
        bool dropAtBreak = false, prevWide = false;
        float w = 0;
        while (i < para.Length)
        {
            int tag = ParseSymbol(para, i);
            if (tag > 0) { i += tag; continue; }
            char c = para[i];
            bool wide = IsWide(c);
            if (c == ' ') { lastBreak = i; dropAtBreak = true; }
            else if (!spaceLineFeed && (wide || prevWide)) { lastBreak = i; dropAtBreak = false; }
            prevWide = wide;
            float gw = GlyphWidth(c);
            if (c != ' ' && i > start && w + (isReduceLast_Width ? gw * 0.5f : gw) > rectWidth)
            {
                int brk, next;
                if (eastern) brk = next = i;
                else if (lastBreak > start || (dropAtBreak && lastBreak == start)) { brk = lastBreak; next = lastBreak + (dropAtBreak ? 1 : 0); }
                else if (spaceLineFeed) { w += gw + spacingX; i++; continue; }
                else brk = next = i;
                lines.Add(para.Substring(start, brk - start));
                start = i = next; w = 0; lastBreak = -1; prevWide = false;
                continue;
            }
            w += gw + spacingX; i++;
        }
        lines.Add(para.Substring(start));
    }

    /// <summary>Widest line and total height (lines * lineHeight - spacingY).</summary>
    public static Vector2 CalculatePrintedSize(string text)
    {
        if (string.IsNullOrEmpty(text)) return Vector2.zero;
        var lines = text.Split('\n');
        float w = 0;
        foreach (var l in lines) w = Mathf.Max(w, LineWidth(l));
        return new Vector2(w, lines.Length * lineHeight - spacingY);
    }

    // Walks the printed text from the top-left corner (y grows downwards): kind 0 = glyph of width w,
    // 1 = tag of length w, 2 = end of a line. Lines are aligned within rectWidth (or the widest line).
    static void Layout(string text, Action<int, int, float, float, float> visit)
    {
        var lines = (text ?? "").Split('\n');
        float box = rectWidth;
        if (box <= 0) foreach (var l in lines) box = Mathf.Max(box, LineWidth(l));
        int idx = 0;
        for (int l = 0; l < lines.Length; l++)
        {
            string line = lines[l];
            float lw = LineWidth(line);
            float x = alignment == Alignment.Right ? box - lw : alignment == Alignment.Center ? (box - lw) * 0.5f : 0f;
            float y = l * lineHeight;
            for (int i = 0; i < line.Length; i++)
            {
                int tag = ParseSymbol(line, i);
                if (tag > 0) { visit(idx + i, 1, x, y, tag); i += tag - 1; continue; }
                float gw = GlyphWidth(line[i]);
                visit(idx + i, 0, x, y, gw);
                x += gw + spacingX;
            }
            visit(idx + line.Length, 2, x - (line.Length > 0 ? spacingX : 0), y, 0);
            idx += line.Length + 1;
        }
    }

    /// <summary>One caret position per character (its left edge, mid-line) and one at each line's end.</summary>
    public static void PrintApproximateCharacterPositions(string text, List<Vector3> verts, List<int> indices)
    {
        float half = fontSize * 0.5f;
        Layout(text, (i, kind, x, y, w) => { if (kind != 1) { verts.Add(new Vector3(x, -y - half)); indices.Add(i); } });
    }

    /// <summary>Two corners per character: bottom-left and top-right, both with its index.</summary>
    public static void PrintExactCharacterPositions(string text, List<Vector3> verts, List<int> indices)
    {
        Layout(text, (i, kind, x, y, w) =>
        {
            if (kind != 0) return;
            verts.Add(new Vector3(x, -y - fontSize)); indices.Add(i);
            verts.Add(new Vector3(x + w, -y)); indices.Add(i);
        });
    }

    /// <summary>A quad per visible character, coloured by the colour tags over the base colour.</summary>
    public static void Print(string text, Color color, List<Vector3> verts, List<Vector2> uvs, List<Color> cols)
    {
        var stack = new List<Color> { color };
        Layout(text, (i, kind, x, y, w) =>
        {
            if (kind == 1)
            {
                string t = text.Substring(i + 1, (int)w - 2);
                if (t == "-") { if (stack.Count > 1) stack.RemoveAt(stack.Count - 1); }
                else if (t.Length == 6 || t.Length == 8)
                {
                    uint v = Convert.ToUInt32(t, 16);
                    float a = t.Length == 8 ? (v & 0xFF) / 255f : 1f;
                    if (t.Length == 8) v >>= 8;
                    stack.Add(new Color((v >> 16 & 0xFF) / 255f, (v >> 8 & 0xFF) / 255f, (v & 0xFF) / 255f, a * color.a));
                }
                return;
            }
            if (kind != 0 || char.IsWhiteSpace(text[i])) return;
            verts.Add(new Vector3(x, -y - fontSize)); verts.Add(new Vector3(x, -y)); verts.Add(new Vector3(x + w, -y)); verts.Add(new Vector3(x + w, -y - fontSize));
            uvs.Add(new Vector2(0, 0)); uvs.Add(new Vector2(0, 1)); uvs.Add(new Vector2(1, 1)); uvs.Add(new Vector2(1, 0));
            var c = stack[stack.Count - 1];
            for (int k = 0; k < 4; k++) cols.Add(c);
        });
    }
}

public static class NGUIMath
{
    /// <summary>0..1 position of the pivot inside the rectangle (x from the left, y from the bottom).</summary>
    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        int p = (int)pv;
        return new Vector2(p % 3 * 0.5f, 1f - p / 3 * 0.5f);
    }

    /// <summary>Moves from towards to, covering 1 - e^(-strength*dt) of the distance.</summary>
    public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime) =>
        Vector3.Lerp(from, to, 1f - Mathf.Exp(-strength * deltaTime));

    /// <summary>Bounds of every active widget under content, in relativeTo's space.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        bool any = false;
        var b = new Bounds();
        foreach (var w in content.GetComponentsInChildren<UIWidget>())
        {
            if (!w.enabled) continue;
            Vector4 d = w.drawingDimensions;
            foreach (var corner in new[] { new Vector3(d.x, d.y), new Vector3(d.z, d.w) })
            {
                Vector3 p = relativeTo.InverseTransformPoint(w.transform.TransformPoint(corner));
                if (!any) { b = new Bounds(p, Vector3.zero); any = true; } else b.Encapsulate(p);
            }
        }
        return b;
    }
}

public static class NGUITools
{
    public static bool GetActive(GameObject go) => go != null && go.activeInHierarchy;

    /// <summary>The first T on go or any of its parents (inactive ones too).</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
        {
            var c = t.GetComponent<T>();
            if (c != null) return c;
        }
        return null;
    }

    /// <summary>Instantiates prefab under parent with an identity local transform and the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = Object.Instantiate(prefab);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
            go.layer = parent.layer;
        }
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        return go;
    }

    public static void Destroy(Object obj) { if (obj != null) Object.Destroy(obj); }
    public static void DestroyImmediate(Object obj) { if (obj != null) Object.DestroyImmediate(obj); }
}

public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;
    public EventDelegate(Callback call) { mCallback = call; }
    public void Execute() => mCallback?.Invoke();

    /// <summary>Runs every delegate in the list (a copy, so callbacks may change the list).</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (var d in list.ToArray()) d?.Execute();
    }
}

public class BetterList<T>
{
    public T[] buffer = new T[0];
    public int size;

    public void Add(T item)
    {
        if (size == buffer.Length) Array.Resize(ref buffer, Math.Max(8, size * 2));
        buffer[size++] = item;
    }
    public bool Contains(T item) => Array.IndexOf(buffer, item, 0, size) >= 0;
}

/// <summary>
/// Key → text per language. The data is a CSV ("KEY,English,Chinese" then one line per key) read
/// through loadFunction("Localization") or Resources "Localization", or set as dictionary
/// (its "KEY" entry names the languages).
/// </summary>
public static class Localization
{
    public delegate byte[] LoadFunction(string path);
    public delegate void OnLocalizeNotification();

    public static LoadFunction loadFunction;
    public static OnLocalizeNotification onLocalize;

    static Dictionary<string, string[]> mDictionary;
    static string mLanguage;
    static int mIndex;

    public static Dictionary<string, string[]> dictionary
    {
        get { if (mDictionary == null) Load(); return mDictionary; }
        set { mDictionary = value ?? new Dictionary<string, string[]>(); SelectLanguage(mLanguage); }
    }

    public static string[] knownLanguages => dictionary.TryGetValue("KEY", out var l) ? l : new string[0];

    /// <summary>The current language; setting it picks its column and calls onLocalize.</summary>
    public static string language
    {
        get { if (mDictionary == null) Load(); return mLanguage; }
        set { if (mDictionary == null) Load(); SelectLanguage(value); onLocalize?.Invoke(); }
    }

    static void SelectLanguage(string lang)
    {
        var langs = knownLanguages;
        mIndex = Math.Max(0, Array.IndexOf(langs, lang));
        mLanguage = langs.Length > 0 ? langs[mIndex] : lang;
    }

    static void Load()
    {
        mDictionary = new Dictionary<string, string[]>();
        byte[] bytes = loadFunction != null ? loadFunction("Localization") : (Resources.Load("Localization") as TextAsset)?.bytes;
        if (bytes != null)
            foreach (var line in Encoding.UTF8.GetString(bytes).Split('\n'))
            {
                var cols = SplitCsv(line.TrimEnd('\r'));
                if (cols.Count > 1 && !string.IsNullOrEmpty(cols[0])) mDictionary[cols[0]] = cols.GetRange(1, cols.Count - 1).ToArray();
            }
        SelectLanguage(mLanguage);
    }

    static List<string> SplitCsv(string line)
    {
        var cols = new List<string>();
        var sb = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < line.Length; i++)
        {
            char c = line[i];
            if (quoted)
            {
                if (c != '"') sb.Append(c);
                else if (i + 1 < line.Length && line[i + 1] == '"') { sb.Append('"'); i++; }
                else quoted = false;
            }
            else if (c == '"') quoted = true;
            else if (c == ',') { cols.Add(sb.ToString()); sb.Clear(); }
            else sb.Append(c);
        }
        cols.Add(sb.ToString());
        return cols;
    }

    /// <summary>The key's text in the current language, or null (with a warning if asked) when missing.</summary>
    public static string Get(string key, bool warnIfMissing = true)
    {
        if (string.IsNullOrEmpty(key)) return null;
        if (dictionary.TryGetValue(key, out var vals) && mIndex < vals.Length) return vals[mIndex];
        if (warnIfMissing) Debug.LogWarning("Localization key not found: '" + key + "'");
        return null;
    }
}
