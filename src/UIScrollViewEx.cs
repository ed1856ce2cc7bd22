using UnityEngine;

/// <summary>
/// The recycling list of UIScrollGrid as Lua drives it: its own delegate types, raw setters for the
/// pool size, data count and window start, and an offset (delta_x, delta_y) added to every cell.
/// maxDataIndex is the highest 0-based data index bound to a view so far (-1 before any).
/// </summary>
public class UIScrollViewEx : UIScrollGrid
{
	public new delegate void ScrollViewDataChangeUpdate(GameObject item, int dataIndex, int itemIndex);

	public new delegate void ScrollViewItemCreateDelForLua(Transform[] childs);

	public int maxDataIndex = -1;

	public int delta_x;

	public int delta_y;

	public void SetIMaxNums(int num)
	{
		_iMaxShowNums = num;
	}

	public void SetICurrentNums(int num)
	{
		_iCurrentNums = num;
	}

	public void SetICurrentItemIdx(int idx)
	{
		_iCurrentItemIdx = idx;
	}

	public void SetData(GameObject itemPrefab, int maxNums, int currentNums, ScrollViewDataChangeUpdate del)
	{
		SetData(itemPrefab, maxNums, currentNums, del, null);
	}

	public void SetData(GameObject itemPrefab, int maxNums, int currentNums, ScrollViewDataChangeUpdate del, ScrollViewItemCreateDelForLua delForLua)
	{
		maxDataIndex = -1;
		if (_posList != null)
		{
			_posList.SetOffset(delta_x, delta_y);
		}
		UIScrollGrid.ScrollViewDataChangeUpdate update = null;
		if (del != null)
		{
			update = delegate(GameObject item, int dataIndex, int itemIndex)
			{
				maxDataIndex = Mathf.Max(maxDataIndex, dataIndex);
				del(item, dataIndex, itemIndex);
			};
		}
		base.SetData(itemPrefab, maxNums, currentNums, update, delForLua == null ? null : new UIScrollGrid.ScrollViewItemCreateDelForLua(delForLua.Invoke));
	}
}
