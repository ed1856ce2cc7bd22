using System;
using UnityEngine;

/// <summary>
/// One language's layout of a label (LcLabel): text settings, widget size and transform.
/// </summary>
[Serializable]
public class LcData
{
    public string language;
    public int fontSize;
    public UILabel.Overflow overflow;
    public NGUIText.Alignment alignment;
    public Vector2 spacing;
    public UIWidget.Pivot pivot;
    public Vector2 size;
    public int depth;
    public Vector3 position;
    public Vector3 eulerAngles;
    public Vector3 scale = Vector3.one;
}
