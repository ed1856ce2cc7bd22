using UnityEngine;

/// <summary>
/// The recycling list of UIScrollGrid as Lua drives it, with its own delegate types, raw setters
/// for the pool size, data count and window start, an offset (delta_x, delta_y) added to every
/// cell, and UpdateDataAmount to change the data count where the list stands.
/// </summary>
public class UIScrollViewExEx : UIScrollGrid
{
	public new delegate void ScrollViewDataChangeUpdate(GameObject item, int dataIndex, int itemIndex);

	public new delegate void ScrollViewItemCreateDelForLua(Transform[] childs);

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
		if (_posList != null)
		{
			_posList.SetOffset(delta_x, delta_y);
		}
		base.SetData(itemPrefab, maxNums, currentNums, del == null ? null : new UIScrollGrid.ScrollViewDataChangeUpdate(del.Invoke), delForLua == null ? null : new UIScrollGrid.ScrollViewItemCreateDelForLua(delForLua.Invoke));
	}

	/// <summary>
	/// The data count becomes amount; the pool grows or shrinks to match, the window stays where it
	/// is (clamped to the new end) and the views are bound again.
	/// </summary>
	public void UpdateDataAmount(int amount)
	{
		SetNum(amount);
		UpdateItem();
	}
}
