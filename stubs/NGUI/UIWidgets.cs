// Stand-in for NGUI's widgets (the NGUI toolkit is not served by any registry): UIRect, UIWidget,
// UILabel, UISprite, UITexture, the atlas types and the fixed-width text layout behind the label.
// Widgets keep their values; a panel's LateUpdate fills each changed widget's geometry (a quad, or
// one quad per printed character for a label) and then calls onPostFill.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public delegate void OnAnchorFinishCallBack();

    public GameObject cachedGameObject => gameObject;

    /// <summary>The nearest UIRect above this one (a widget or a panel), or null.</summary>
    public UIRect parent => transform.parent != null ? NGUITools.FindInParents<UIRect>(transform.parent.gameObject) : null;
}

/// <summary>Vertices in widget space filled by the widget, in quads of four.</summary>
public class UIGeometry
{
    public List<Vector3> verts = new List<Vector3>();
    public List<Vector2> uvs = new List<Vector2>();
    public List<Color> cols = new List<Color>();
    public void Clear() { verts.Clear(); uvs.Clear(); cols.Clear(); }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, Left = 3, Center }

    public delegate void OnDimensionsChanged();
    public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, List<Vector3> verts, List<Vector2> uvs, List<Color> cols);
    public delegate bool HitCheck(Vector3 worldPos);

    public OnDimensionsChanged onChange;
    public OnPostFillCallback onPostFill;
    public UIDrawCall.OnRenderCallback onRender;
    /// <summary>The draw call the owning panel put this widget in at its last update.</summary>
    [System.NonSerialized] public UIDrawCall drawCall;
    public readonly UIGeometry geometry = new UIGeometry();

    [SerializeField] protected int mWidth = 100, mHeight = 100, mDepth;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Material mMat;
    protected bool mChanged = true;

    public int width { get => mWidth; set => SetSize(Mathf.Max(value, 2), mHeight); }
    public int height { get => mHeight; set => SetSize(mWidth, Mathf.Max(value, 2)); }
    public int depth { get => mDepth; set => mDepth = value; }
    public Pivot pivot { get => mPivot; set { if (mPivot != value) { mPivot = value; MarkAsChanged(); } } }
    public Vector2 pivotOffset => NGUIMath.GetPivotOffset(mPivot);
    public virtual Material material { get => mMat; set { mMat = value; MarkAsChanged(); } }
    public virtual Texture mainTexture { get => mMat != null ? mMat.mainTexture : null; set { } }
    /// <summary>The nearest panel at or above this widget.</summary>
    public UIPanel panel => NGUITools.FindInParents<UIPanel>(gameObject);

    /// <summary>Left, bottom, right and top edges in widget space, from the size and pivot.</summary>
    public virtual Vector4 drawingDimensions
    {
        get
        {
            Vector2 po = pivotOffset;
            float x = -po.x * mWidth, y = -po.y * mHeight;
            return new Vector4(x, y, x + mWidth, y + mHeight);
        }
    }

    protected void SetSize(int w, int h)
    {
        if (w == mWidth && h == mHeight) return;
        mWidth = w; mHeight = h;
        MarkAsChanged();
        onChange?.Invoke();
    }

    public virtual void MarkAsChanged() { mChanged = true; }
    public virtual void MakePixelPerfect() { }
    protected virtual void OnEnable() { mChanged = true; }

    /// <summary>Fills the geometry (in widget space) when changed, then calls onPostFill.</summary>
    public bool UpdateGeometry()
    {
        if (!mChanged) return false;
        mChanged = false;
        geometry.Clear();
        OnFill(geometry.verts, geometry.uvs, geometry.cols);
        onPostFill?.Invoke(this, 0, geometry.verts, geometry.uvs, geometry.cols);
        return true;
    }

    /// <summary>A plain widget draws nothing.</summary>
    public virtual void OnFill(List<Vector3> verts, List<Vector2> uvs, List<Color> cols) { }

    protected void FillQuad(List<Vector3> verts, List<Vector2> uvs, List<Color> cols)
    {
        Vector4 v = drawingDimensions;
        verts.Add(new Vector3(v.x, v.y)); verts.Add(new Vector3(v.x, v.w)); verts.Add(new Vector3(v.z, v.w)); verts.Add(new Vector3(v.z, v.y));
        uvs.Add(new Vector2(0, 0)); uvs.Add(new Vector2(0, 1)); uvs.Add(new Vector2(1, 1)); uvs.Add(new Vector2(1, 0));
        for (int i = 0; i < 4; i++) cols.Add(mColor);
    }
}

public class UISpriteData
{
    public string name = "Sprite";
    public int width, height;
}

/// <summary>A sprite atlas: a list of named sprites.</summary>
public class NGUIAtlas : ScriptableObject
{
    public Material spriteMaterial;
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (var s in spriteList) if (s.name == name) return s;
        return null;
    }

    public BetterList<string> GetListOfSprites()
    {
        var list = new BetterList<string>();
        foreach (var s in spriteList) list.Add(s.name);
        return list;
    }
}

/// <summary>The older atlas component; the code only names the type.</summary>
public class UIAtlas : MonoBehaviour { }

public class UISprite : UIWidget
{
    [SerializeField] NGUIAtlas mAtlas;
    [SerializeField] string mSpriteName;

    public NGUIAtlas atlas { get => mAtlas; set { if (mAtlas != value) { mAtlas = value; MarkAsChanged(); } } }
    public string spriteName { get => mSpriteName; set { if (mSpriteName != value) { mSpriteName = value; MarkAsChanged(); } } }
    public override Material material { get => mMat != null ? mMat : mAtlas != null ? mAtlas.spriteMaterial : null; set => base.material = value; }
    public UISpriteData GetAtlasSprite() => mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;

    /// <summary>Takes the atlas sprite's own size.</summary>
    public override void MakePixelPerfect()
    {
        var sp = GetAtlasSprite();
        if (sp != null) SetSize(Mathf.Max(sp.width, 2), Mathf.Max(sp.height, 2));
    }

    public override void OnFill(List<Vector3> verts, List<Vector2> uvs, List<Color> cols) { if (GetAtlasSprite() != null) FillQuad(verts, uvs, cols); }
}

public class UITexture : UIWidget
{
    [SerializeField] Texture mTexture;
    public override Texture mainTexture { get => mTexture != null ? mTexture : base.mainTexture; set { if (mTexture != value) { mTexture = value; MarkAsChanged(); } } }

    public override void OnFill(List<Vector3> verts, List<Vector2> uvs, List<Color> cols) { if (mainTexture != null || mMat != null) FillQuad(verts, uvs, cols); }
}

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    public delegate string ModifierFunc(string s);

    /// <summary>Project addition: set by UILocalize once the text has been replaced by its translation.</summary>
    public bool textIsOverwrited;

    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
    [SerializeField] int mSpacingX, mSpacingY, mMaxLineCount;
    [SerializeField] bool mEncoding = true;
    string mProcessedText;
    int mFinalFontSize;
    Vector2 mPrintedSize;
    bool mProcessed;

    public string text { get => mText; set { value ??= ""; if (mText != value) { mText = value; MarkAsChanged(); } } }
    public int fontSize { get => mFontSize; set { value = Mathf.Clamp(value, 0, 256); if (mFontSize != value) { mFontSize = value; MarkAsChanged(); } } }
    public Overflow overflowMethod { get => mOverflow; set { if (mOverflow != value) { mOverflow = value; MarkAsChanged(); } } }
    public NGUIText.Alignment alignment { get => mAlignment; set { if (mAlignment != value) { mAlignment = value; MarkAsChanged(); } } }
    public int spacingX { get => mSpacingX; set { if (mSpacingX != value) { mSpacingX = value; MarkAsChanged(); } } }
    public int spacingY { get => mSpacingY; set { if (mSpacingY != value) { mSpacingY = value; MarkAsChanged(); } } }
    /// <summary>The text as wrapped (line breaks added) and clamped to the label's size.</summary>
    public string processedText { get { if (!mProcessed) ProcessText(); return mProcessedText; } }

    /// <summary>The Resize modes re-process at once, so width/height read back the printed size.</summary>
    public override void MarkAsChanged()
    {
        mProcessed = false;
        base.MarkAsChanged();
        if (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight) ProcessText();
    }

    /// <summary>Copies the label's settings into NGUIText's static layout state.</summary>
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = mProcessed ? mFinalFontSize : mFontSize;
        NGUIText.spacingX = mSpacingX;
        NGUIText.spacingY = mSpacingY;
        NGUIText.rectWidth = mOverflow == Overflow.ResizeFreely ? 0 : mWidth;
        NGUIText.rectHeight = mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight ? 0 : mHeight;
        NGUIText.maxLines = mMaxLineCount;
        NGUIText.encoding = mEncoding;
        NGUIText.alignment = mAlignment != NGUIText.Alignment.Automatic ? mAlignment
            : pivotOffset.x == 0f ? NGUIText.Alignment.Left : pivotOffset.x == 1f ? NGUIText.Alignment.Right : NGUIText.Alignment.Center;
    }

    /// <summary>Wraps the text (shrinking the font for ShrinkContent) and resizes the label for the Resize modes.</summary>
    public void ProcessText()
    {
        mProcessed = false;
        UpdateNGUIText();
        bool fits = NGUIText.WrapText(mText, out mProcessedText);
        if (mOverflow == Overflow.ShrinkContent)
            while (!fits && NGUIText.fontSize > 1) { NGUIText.fontSize--; fits = NGUIText.WrapText(mText, out mProcessedText); }
        mFinalFontSize = NGUIText.fontSize;
        mPrintedSize = NGUIText.CalculatePrintedSize(mProcessedText);
        if (mOverflow == Overflow.ResizeFreely) { mWidth = Mathf.Max(2, Mathf.CeilToInt(mPrintedSize.x)); mHeight = Mathf.Max(2, Mathf.CeilToInt(mPrintedSize.y)); }
        else if (mOverflow == Overflow.ResizeHeight) mHeight = Mathf.Max(2, Mathf.CeilToInt(mPrintedSize.y));
        mProcessed = true;
    }

    /// <summary>Moves positions printed from the top-left corner to the label's pivot.</summary>
    public void ApplyOffset(List<Vector3> verts, int start)
    {
        Vector2 po = pivotOffset;
        Vector3 off = new Vector3(-po.x * mWidth, (1f - po.y) * mHeight);
        for (int i = start; i < verts.Count; i++) verts[i] += off;
    }

    public override void OnFill(List<Vector3> verts, List<Vector2> uvs, List<Color> cols)
    {
        string s = processedText;
        UpdateNGUIText();
        int start = verts.Count;
        NGUIText.Print(s, mColor, verts, uvs, cols);
        ApplyOffset(verts, start);
    }
}
