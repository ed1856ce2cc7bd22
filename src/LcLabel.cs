/*
 * A per-language layout switcher for an NGUI label, which also runs in the editor. Each LcData
 * holds font size, overflow, alignment, spacing, widget pivot, size and depth, and a transform
 * pose. InitDataDic rebuilds a lookup with oldData under "CN" and each entry of selectDatas under
 * its own language, and OnEnable and Awake then apply the entry that matches
 * LocalizeMgr.CurLocalize.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameFramework;

[ExecuteInEditMode]
public class LcLabel : MonoBehaviour
{
    /// <summary>
    /// Position of the current language in selectLangs; IndexOf gives -1 when it is not listed.
    /// </summary>
    public int langIndex = -1;
    public int lastShowIndex = -1;
    public List<string> selectLangs = new List<string>();
    public List<LcData> selectDatas = new List<LcData>();
    public LcData oldData;
    public LcData controlledData;

    public Dictionary<string, LcData> dataDic = new Dictionary<string, LcData>();
    public UIWidget widget;
    public UILabel label;
    public int selectedMaskValue = 0;
    /// <summary>
    /// Applies a layout only when the current language has an entry; otherwise the layout is left
    /// as it is. Any exception is logged as a warning rather than thrown.
    /// </summary>
    void OnEnable()
    {
        try
        {
            widget = this.gameObject.GetComponent<UIWidget>();
            label = this.gameObject.GetComponent<UILabel>();
            InitDataDic();
            LcData data;
            if (dataDic.TryGetValue(LocalizeMgr.CurLocalize, out data))
            {
                        langIndex = selectLangs.IndexOf(LocalizeMgr.CurLocalize);
                ApplyValues(data);
            }
        }
        catch (Exception ex)
        {
            Debug.LogWarning($"LcLabel.OnEnable failed: {ex.Message}");
        }
    }

    /// <summary>
    /// Skipped when the component is disabled or lastShowIndex is -1. Unlike OnEnable, it falls
    /// back to oldData and sets langIndex to 0 when the language has no entry.
    /// </summary>
    public void Awake()
    {
        if (!this.enabled)
            return;
        if (lastShowIndex == -1)
        {
            return;
        }

        try
        {
            widget = this.gameObject.GetComponent<UIWidget>();
            label = this.gameObject.GetComponent<UILabel>();
            InitDataDic();
            LcData data;
            if (dataDic.TryGetValue(LocalizeMgr.CurLocalize, out data))
            {
                        langIndex = selectLangs.IndexOf(LocalizeMgr.CurLocalize);
                ApplyValues(data);
            }
            else
            {
                langIndex = 0;
                ApplyValues(oldData);
            }
        }
        catch (Exception ex)
        {
            Debug.LogWarning($"LcLabel.Awake failed: {ex.Message}");
        }
    }

	public void ApplyValues(LcData data)
	{
		// Label and widget settings are guarded separately, so an object with only a UILabel still
		// gets its font settings. Spacing is truncated to int; for example, 2.7 becomes 2.
		if (label)
		{
			label.fontSize = data.fontSize;
			label.overflowMethod = data.overflow;
			label.alignment = data.alignment;
			label.spacingX = (int)data.spacing.x;
			label.spacingY= (int)data.spacing.y;
		}
        if (!widget)
        {
			return;
		}
		widget.pivot = data.pivot;
		widget.width = (int)data.size.x;
		widget.height = (int)data.size.y;
        widget.depth = data.depth;
		this.transform.localPosition = data.position;
        // Rotation is set in world space, while position and scale are local.
        this.transform.eulerAngles = data.eulerAngles;
        this.transform.localScale = data.scale;

    }

    public void InitDataDic()
    {
        if (dataDic == null)
        {
            dataDic = new Dictionary<string, LcData>();
        }

        dataDic.Clear();
        // "CN" is mapped first, so a selectDatas entry whose language is "CN" replaces oldData,
        // and a later entry overrides an earlier one with the same language.
        dataDic["CN"] = oldData;

        if (selectDatas == null)
        {
            return;
        }
        {
            foreach (var data in selectDatas)
            {
                if (string.IsNullOrEmpty(data.language))
                {
                    continue;
                }
                dataDic[data.language] = data;
            }
        }
    }

}
