using Core.Utilities;
using UnityEngine;

/// <summary>
/// Keeps an effect drawn above the widget it sits on: each LateUpdate it finds the nearest UIWidget
/// at or above the effect and, whenever that widget's draw call (or panel) changes queue or sorting
/// order, puts the effect's renderers at the widget's render queue + offset and its sorting order.
/// </summary>
public class EffectUIDepthAnchor : MonoBehaviour
{
	public int offset = 1;

	public UIWidget widget;

	private int _lastQueue = -1;

	private int _lastOrder = -1;

	public static EffectUIDepthAnchor AddAnchor(GameObject go, int offset)
	{
		if (go == null)
		{
			return null;
		}
		EffectUIDepthAnchor anchor = go.GetComponent<EffectUIDepthAnchor>();
		if (anchor == null)
		{
			anchor = go.AddComponent<EffectUIDepthAnchor>();
		}
		anchor.offset = offset;
		anchor._lastQueue = -1;
		anchor.LateUpdate();
		return anchor;
	}

	private void LateUpdate()
	{
		if (widget == null)
		{
			widget = NGUITools.FindInParents<UIWidget>(gameObject);
			if (widget == null)
			{
				return;
			}
		}
		UIPanel panel = widget.drawCall == null ? widget.panel : null;
		int queue = widget.drawCall != null ? widget.drawCall.renderQueue : (panel != null ? panel.startingRenderQueue : 0);
		int order = widget.drawCall != null ? widget.drawCall.sortingOrder : (panel != null ? panel.sortingOrder : 0);
		if (queue != _lastQueue || order != _lastOrder)
		{
			_lastQueue = queue;
			_lastOrder = order;
			UIUtil.SetEffectOrder(gameObject, widget, offset);
		}
	}
}
