// Stand-in for NGUI's UIPanel, UIDrawCall and UIRoot (the NGUI toolkit is not served by any
// registry). A panel keeps its clip values and computes its clip region and view size; on
// LateUpdate it fills its changed widgets and batches them, in depth order, into draw calls (one
// per run of widgets sharing material and texture) whose render queues count up from
// startingRenderQueue; each draw call then calls its widgets' onRender with its material.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIDrawCall
{
    public enum Clipping { None, SoftClip = 3 }

    public delegate void OnRenderCallback(Material mat);
    public delegate void OnCreateDrawCall(UIDrawCall dc, MeshFilter filter, MeshRenderer ren);

    public UIPanel panel;
    public int renderQueue, sortingOrder;
    public Material baseMaterial, dynamicMaterial;
    public Texture mainTexture;
    public readonly List<UIWidget> widgets = new List<UIWidget>();
}

public class UIPanel : UIRect
{
    public delegate void OnGeometryUpdated();
    public delegate void OnClippingMoved(UIPanel panel);
    public delegate Material OnCreateMaterial(UIWidget widget, Material mat);

    public OnClippingMoved onClipMove;
    public int sortingOrder;
    public int startingRenderQueue = 3000;
    public readonly List<UIDrawCall> drawCalls = new List<UIDrawCall>();

    [SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipOffset, mClipSoftness = new Vector2(4f, 4f);

    public UIDrawCall.Clipping clipping { get => mClipping; set => mClipping = value; }
    /// <summary>Clip centre (x, y) and size (z, w) in panel space before clipOffset.</summary>
    public Vector4 baseClipRegion { get => mClipRange; set => mClipRange = value; }
    public Vector2 clipSoftness { get => mClipSoftness; set => mClipSoftness = value; }
    public Vector2 clipOffset
    {
        get => mClipOffset;
        set { if (mClipOffset != value) { mClipOffset = value; onClipMove?.Invoke(this); } }
    }

    /// <summary>The clip size when clipped, otherwise the screen size.</summary>
    public Vector2 GetViewSize() => mClipping != UIDrawCall.Clipping.None
        ? new Vector2(mClipRange.z, mClipRange.w) : new Vector2(Screen.width, Screen.height);

    /// <summary>Centre (offset included) and size of the visible area in panel space.</summary>
    public Vector4 finalClipRegion
    {
        get
        {
            Vector2 size = GetViewSize();
            Vector2 c = mClipping != UIDrawCall.Clipping.None ? new Vector2(mClipRange.x, mClipRange.y) : Vector2.zero;
            return new Vector4(c.x + mClipOffset.x, c.y + mClipOffset.y, size.x, size.y);
        }
    }

    void OnDisable() => drawCalls.Clear();
    void LateUpdate() => FillDrawCalls();

    /// <summary>Refills changed widgets, rebuilds the draw calls and calls each widget's onRender.</summary>
    public void FillDrawCalls()
    {
        var widgets = GetComponentsInChildren<UIWidget>().Where(w => w.enabled && w.panel == this).OrderBy(w => w.depth).ToList();
        var old = new List<UIDrawCall>(drawCalls);
        drawCalls.Clear();
        UIDrawCall dc = null;
        foreach (var w in widgets)
        {
            w.UpdateGeometry();
            w.drawCall = null;
            if (w.geometry.verts.Count == 0) continue;
            Material mat = w.material; Texture tex = w.mainTexture;
            if (dc == null || dc.baseMaterial != mat || dc.mainTexture != tex)
            {
                dc = old.FirstOrDefault(o => o.baseMaterial == mat && o.mainTexture == tex) ?? new UIDrawCall { baseMaterial = mat, mainTexture = tex };
                old.Remove(dc);
                dc.widgets.Clear();
                dc.panel = this;
                dc.renderQueue = startingRenderQueue + drawCalls.Count;
                dc.sortingOrder = sortingOrder;
                if (dc.dynamicMaterial == null && mat != null) dc.dynamicMaterial = new Material(mat);
                if (dc.dynamicMaterial != null) dc.dynamicMaterial.renderQueue = dc.renderQueue;
                drawCalls.Add(dc);
            }
            dc.widgets.Add(w);
            w.drawCall = dc;
        }
        foreach (var d in drawCalls)
            if (d.dynamicMaterial != null)
                foreach (var w in d.widgets) w.onRender?.Invoke(d.dynamicMaterial);
    }
}

/// <summary>The root of the UI; the code only looks it up.</summary>
public class UIRoot : MonoBehaviour { }
