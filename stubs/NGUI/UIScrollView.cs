// Stand-in for NGUI's scrolling pieces (the NGUI toolkit is not served by any registry):
// UIScrollView, SpringPanel, UICenterOnChild, UIDragScrollView, UIGrid, UITable and UITextList.
// A scroll view moves its panel and shifts the panel's clipOffset back by the same amount, so the
// visible area stays in place while the content moves under it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
    public OnDragNotification onDragStarted, onDragFinished;

    bool mPressed, mDragStarted;

    public UIPanel panel => GetComponent<UIPanel>();
    public bool canMoveHorizontally => movement != Movement.Vertical;
    public bool canMoveVertically => movement != Movement.Horizontal;
    /// <summary>Bounds of the widgets under the scroll view, in panel space.</summary>
    public Bounds bounds => NGUIMath.CalculateRelativeWidgetBounds(transform, transform);

    /// <summary>Moves the content by relative (panel's parent space) and the clip area back.</summary>
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        var p = panel;
        if (p != null) p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y);
    }

    /// <summary>
    /// Lines the content up with the visible area at contentPivot (e.g. Top: content top at the
    /// clip top, inside the softness border), along the axes the view can move.
    /// </summary>
    public void ResetPosition()
    {
        var p = panel;
        Bounds b = bounds;
        if (p == null || (b.size.x == 0f && b.size.y == 0f)) return;
        Vector4 cr = p.finalClipRegion;
        Vector2 soft = p.clipping == UIDrawCall.Clipping.SoftClip ? p.clipSoftness : Vector2.zero;
        Vector2 po = NGUIMath.GetPivotOffset(contentPivot);
        float cx = cr.x - cr.z * 0.5f + soft.x + po.x * (cr.z - 2f * soft.x);
        float cy = cr.y - cr.w * 0.5f + soft.y + po.y * (cr.w - 2f * soft.y);
        float bx = b.min.x + po.x * b.size.x, by = b.min.y + po.y * b.size.y;
        MoveRelative(new Vector3(canMoveHorizontally ? cx - bx : 0f, canMoveVertically ? cy - by : 0f, 0f));
    }

    /// <summary>A press stops any spring; the release after a drag calls onDragFinished.</summary>
    public void Press(bool pressed)
    {
        if (pressed) { mPressed = true; mDragStarted = false; SpringPanel.Stop(gameObject); return; }
        mPressed = false;
        if (mDragStarted) { mDragStarted = false; onDragFinished?.Invoke(); }
    }

    /// <summary>While pressed, moves the content by delta (UI units) along the allowed axes.</summary>
    public void Drag(Vector2 delta)
    {
        if (!mPressed || !enabled) return;
        if (!mDragStarted) { mDragStarted = true; onDragStarted?.Invoke(); }
        MoveRelative(new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f));
    }
}

/// <summary>Springs a panel's local position to target on Update, keeping its clip area in place.</summary>
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target;
    public float strength = 10f;
    public OnFinished onFinished;

    void Update()
    {
        Vector3 before = transform.localPosition;
        Vector3 after = NGUIMath.SpringLerp(before, target, strength, Time.deltaTime);
        bool done = (after - target).sqrMagnitude < 0.01f;
        if (done) after = target;
        transform.localPosition = after;
        var p = GetComponent<UIPanel>();
        if (p != null) p.clipOffset = new Vector2(p.clipOffset.x - (after.x - before.x), p.clipOffset.y - (after.y - before.y));
        if (done) { enabled = false; onFinished?.Invoke(); }
    }

    /// <summary>Starts (or retargets) the spring on go; onFinished is cleared for the new run.</summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        var sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    public static void Stop(GameObject go)
    {
        var sp = go.GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
    }
}

/// <summary>Springs the scroll view so the chosen child (by default the nearest) sits at the clip centre.</summary>
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public float springStrength = 8f;
    public SpringPanel.OnFinished onFinished;
    public OnCenterCallback onCenter;

    protected UIScrollView mScrollView;
    GameObject mCenteredObject;

    public GameObject centeredObject => mCenteredObject;

    protected virtual void OnEnable() => Recenter();
    protected virtual void OnDragFinished() { if (enabled) Recenter(); }

    bool FindScrollView()
    {
        if (mScrollView == null)
        {
            mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (mScrollView != null) mScrollView.onDragFinished = OnDragFinished;
        }
        return mScrollView != null && mScrollView.panel != null;
    }

    /// <summary>Centres the active child nearest to the clip centre.</summary>
    public void Recenter()
    {
        if (!FindScrollView()) return;
        UIPanel p = mScrollView.panel;
        Vector4 cr = p.finalClipRegion;
        Transform best = null;
        float min = float.MaxValue;
        foreach (Transform t in transform)
        {
            if (!t.gameObject.activeInHierarchy) continue;
            Vector3 d = p.transform.InverseTransformPoint(t.position) - new Vector3(cr.x, cr.y, 0f);
            float dist = d.x * d.x + d.y * d.y;
            if (dist < min) { min = dist; best = t; }
        }
        if (best != null) CenterOn(best);
    }

    public void CenterOn(Transform target)
    {
        if (target == null || !FindScrollView()) return;
        UIPanel p = mScrollView.panel;
        Vector4 cr = p.finalClipRegion;
        Vector3 off = p.transform.InverseTransformPoint(target.position) - new Vector3(cr.x, cr.y, 0f);
        if (!mScrollView.canMoveHorizontally) off.x = 0f;
        if (!mScrollView.canMoveVertically) off.y = 0f;
        off.z = 0f;
        mCenteredObject = target.gameObject;
        SpringPanel.Begin(p.gameObject, p.transform.localPosition - off, springStrength).onFinished = onFinished;
        onCenter?.Invoke(mCenteredObject);
    }
}

/// <summary>Passes presses and drags on its object on to the scroll view above it.</summary>
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    UIScrollView View => scrollView != null ? scrollView : (scrollView = NGUITools.FindInParents<UIScrollView>(gameObject));
    void OnPress(bool pressed) { if (enabled && View != null) View.Press(pressed); }
    void OnDrag(Vector2 delta) { if (enabled && View != null) View.Drag(delta); }
}

/// <summary>Lays its children out in cells, row by row (Horizontal) or column by column (Vertical), from the top-left.</summary>
public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal }

    public delegate void OnReposition();

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f, cellHeight = 200f;
    public bool hideInactive = true;
    public bool repositionNow;
    public OnReposition onReposition;

    void Update() { if (repositionNow) Reposition(); }

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        foreach (Transform t in transform) if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        return list;
    }

    public void Reposition()
    {
        repositionNow = false;
        int x = 0, y = 0;
        foreach (var t in GetChildList())
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z) : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
        onReposition?.Invoke();
    }
}

public class UITable : MonoBehaviour
{
    public delegate void OnReposition();
}

/// <summary>
/// Paragraphs (at most paragraphHistory) wrapped to the label's width; the label shows the lines
/// that fit its height. scrollValue 0..1 runs over the lines that do not fit: 0 shows the oldest
/// lines for Style.Text and the newest for Style.Chat.
/// </summary>
public class UITextList : MonoBehaviour
{
    public enum Style { Text, Chat }

    public UILabel textLabel;
    public UIProgressBar scrollBar;
    public Style style = Style.Text;
    public int paragraphHistory = 100;

    readonly List<string> mParagraphs = new List<string>();
    readonly List<string> mLines = new List<string>();
    float mScroll;

    public int paragraphCount => mParagraphs.Count;
    public bool isValid => textLabel != null;

    public float scrollValue
    {
        get => mScroll;
        set { mScroll = Mathf.Clamp01(value); if (scrollBar != null) scrollBar.value = mScroll; UpdateVisibleText(); }
    }

    public void Clear() { mParagraphs.Clear(); mLines.Clear(); scrollValue = 0f; }

    public void Add(string text)
    {
        mParagraphs.Add(text ?? "");
        while (mParagraphs.Count > Mathf.Max(paragraphHistory, 1)) mParagraphs.RemoveAt(0);
        Rebuild();
    }

    /// <summary>Mouse wheel: a positive val scrolls that many lines towards older text.</summary>
    public void OnScroll(float val) => MoveLines(-val);

    /// <summary>Dragging up (positive y) by a line height brings one newer line into view.</summary>
    public void OnDrag(Vector2 delta) { if (isValid) MoveLines(delta.y / (textLabel.fontSize + textLabel.spacingY)); }

    int VisibleLines => Mathf.Max(1, (int)((textLabel.height + textLabel.spacingY) / (float)Mathf.Max(1, textLabel.fontSize + textLabel.spacingY)));

    void MoveLines(float lines)
    {
        if (!isValid) return;
        int hidden = mLines.Count - VisibleLines;
        if (hidden > 0) scrollValue = mScroll + (style == Style.Chat ? -lines : lines) / hidden;
    }

    void Rebuild()
    {
        if (!isValid) return;
        textLabel.UpdateNGUIText();
        NGUIText.rectHeight = 0;
        NGUIText.maxLines = 0;
        mLines.Clear();
        foreach (var p in mParagraphs) { NGUIText.WrapText(p, out string w); mLines.AddRange(w.Split('\n')); }
        UpdateVisibleText();
    }

    void UpdateVisibleText()
    {
        if (!isValid) return;
        int vis = VisibleLines, hidden = Mathf.Max(0, mLines.Count - vis);
        int off = Mathf.RoundToInt(mScroll * hidden);
        textLabel.text = string.Join("\n", mLines.Skip(style == Style.Chat ? hidden - off : off).Take(vis));
    }
}
