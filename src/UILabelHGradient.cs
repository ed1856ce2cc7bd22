using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Left-to-right colour gradient on a UILabel: hooked into the label's fill (onPostFill), it tints
/// each vertex by leftColor..rightColor after its x position between the leftmost and rightmost
/// vertex (the tint multiplies the label's own vertex colour, so white shows the gradient as is).
/// </summary>
[RequireComponent(typeof(UILabel))]
public class UILabelHGradient : MonoBehaviour
{
	public bool enableGradient = true;

	public Color leftColor = Color.white;

	public Color rightColor = Color.white;

	private UILabel _label;

	private bool _hooked;

	public UILabel label
	{
		get
		{
			if (_label == null)
			{
				_label = GetComponent<UILabel>();
			}
			return _label;
		}
	}

	public static UILabelHGradient GetOrAdd(UILabel label)
	{
		UILabelHGradient gradient = label.GetComponent<UILabelHGradient>();
		if (gradient == null)
		{
			gradient = label.gameObject.AddComponent<UILabelHGradient>();
		}
		return gradient;
	}

	public static bool Has(UILabel label)
	{
		return label != null && label.GetComponent<UILabelHGradient>() != null;
	}

	public static UILabelHGradient Apply(UILabel label, Color left, Color right)
	{
		UILabelHGradient gradient = GetOrAdd(label);
		gradient.Apply(left, right);
		return gradient;
	}

	public static void Refresh(UILabel label)
	{
		UILabelHGradient gradient = label != null ? label.GetComponent<UILabelHGradient>() : null;
		if (gradient != null)
		{
			gradient.Refresh();
		}
	}

	public static void Refresh(UILabel label, Color left, Color right)
	{
		UILabelHGradient gradient = label != null ? label.GetComponent<UILabelHGradient>() : null;
		if (gradient != null)
		{
			gradient.Apply(left, right);
		}
	}

	public static void Clear(UILabel label)
	{
		UILabelHGradient gradient = label != null ? label.GetComponent<UILabelHGradient>() : null;
		if (gradient != null)
		{
			gradient.Clear();
		}
	}

	public void Apply(Color left, Color right)
	{
		leftColor = left;
		rightColor = right;
		Apply();
	}

	public void Apply()
	{
		enableGradient = true;
		Hook();
		Refresh();
	}

	/// <summary>Makes the label fill again, so the gradient is laid on its new vertices.</summary>
	public void Refresh()
	{
		if (label != null)
		{
			label.MarkAsChanged();
		}
	}

	/// <summary>Unhooks, restores the label's own colours and removes this component.</summary>
	public void Clear()
	{
		Unhook();
		Refresh();
		Destroy(this);
	}

	private void OnEnable()
	{
		Hook();
		Refresh();
	}

	private void OnDisable()
	{
		Unhook();
		Refresh();
	}

	private void Hook()
	{
		if (!_hooked && label != null)
		{
			label.onPostFill += OnPostFill;
			_hooked = true;
		}
	}

	private void Unhook()
	{
		if (_hooked && _label != null)
		{
			_label.onPostFill -= OnPostFill;
		}
		_hooked = false;
	}

	private void OnPostFill(UIWidget widget, int bufferOffset, List<Vector3> verts, List<Vector2> uvs, List<Color> cols)
	{
		if (!enableGradient || verts.Count <= bufferOffset)
		{
			return;
		}
		float min = float.MaxValue;
		float max = float.MinValue;
		for (int i = bufferOffset; i < verts.Count; i++)
		{
			min = Mathf.Min(min, verts[i].x);
			max = Mathf.Max(max, verts[i].x);
		}
		float width = max - min;
		for (int i = bufferOffset; i < verts.Count; i++)
		{
			float t = width > 0f ? (verts[i].x - min) / width : 0f;
			cols[i] = cols[i] * Color.Lerp(leftColor, rightColor, t);
		}
	}
}
