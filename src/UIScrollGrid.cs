/*
 * Keeps a small recycled pool of item views on an NGUI scroll view, so a long list of entries can
 * scroll while only the visible lines plus a few spare ones have GameObjects. Slot i of _itemList
 * is kept showing entry _iCurrentItemIdx + i, placed by the PosVector grid layout relative to a
 * ROOT child pinned to the clip edge. Each frame LateUpdate compares the panel position with the
 * last one seen; on a change it works out the first visible entry and rotates the pool, passing
 * only the views whose entry changed to the data delegates. Callers set the prefab, pool size and
 * entry count (SetData or SetBasic), then use InsertIndex, RemoveIndex, UpdateIndex and ScrollTo
 * with 1-based indices.
 */
using System;
using System.Collections.Generic;
using Core.Utilities;
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Scroll Grid")]
[ExecuteInEditMode]
[RequireComponent(typeof(UIScrollView))]
public class UIScrollGrid : MonoBehaviour
{
	/// <summary>
	/// Called once per rebound view with the 0-based entry index and the view's creation id from
	/// _transform2Index as itemIndex.
	/// </summary>
	public delegate void ScrollViewDataChangeUpdate(GameObject item, int dataIndex, int itemIndex);

	/// <summary>
	/// Called with parallel arrays of rebound views and their 1-based entry indices.
	/// </summary>
	public delegate void ScrollViewDataChangeUpdateEx(Transform[] childs, int[] dataIndex);

	/// <summary>
	/// Receives every view created so far, including spare ones, at the position given by its
	/// creation id.
	/// </summary>
	public delegate void ScrollViewItemCreateDelForLua(Transform[] childs);

	/// <summary>
	/// In horizontal mode x is the number of items stacked in each column; in vertical mode y is
	/// the number of items across each row, as PosVector lays them out.
	/// </summary>
	public Vector2 _gridSize;

	public Vector2 _itemSize;

	public Vector2 _spaceSize;

	public bool _bMoveBeyondBound;

	/// <summary>
	/// Strength passed to SpringPanel.Begin for animated scrolls and for the spring back after a
	/// drag.
	/// </summary>
	public float _fAutoVelocity = 8f;

	/// <summary>
	/// When set, SetPrefab() uses it as the prefab and deactivates it, overriding the prefab passed
	/// to SetData.
	/// </summary>
	public GameObject _scrollViewItem;

	/// <summary>
	/// Last panel local position seen by LateUpdate; _GetFirstShowIndex reads this rather than the
	/// live transform.
	/// </summary>
	private Vector3 _panelPos = Vector3.zero;

	private bool _dragFinishedSetting;

	private ScrollViewDataChangeUpdate _dataChangedUpdateDel;

	private ScrollViewItemCreateDelForLua _itemCreatedDelForLua;

	private ScrollViewDataChangeUpdateEx _itemDataUpdateEx;

	/// <summary>
	/// Upper bound on the pool size; 0 passed to SetMaxShowNum makes it derive one from the view
	/// size.
	/// </summary>
	protected int _iMaxShowNums;

	/// <summary>
	/// Number of entries that fit wholly inside the clip region, from _UpdateMaxCompleteShowNum.
	/// </summary>
	private int _iMaxCompleteShowNums;

	/// <summary>
	/// Total number of data entries, not views.
	/// </summary>
	protected int _iCurrentNums;

	/// <summary>
	/// Entry count at the last position adjustment; AdjustNumberChangePosition only acts when it
	/// differs from _iCurrentNums.
	/// </summary>
	private int _lastNum;

	private GameObject _gItemPrefab;

	/// <summary>
	/// 0-based entry shown by slot 0 of _itemList.
	/// </summary>
	protected int _iCurrentItemIdx;

	/// <summary>
	/// Active views in slot order.
	/// </summary>
	private List<Transform> _itemList = new List<Transform>();

	/// <summary>
	/// Deactivated spare views; _removeObject puts views at the front and _createObject takes them
	/// from the front.
	/// </summary>
	private List<Transform> _tmpList = new List<Transform>();

	private UIScrollView _scrollView;

	private UIPanel _panel;

	/// <summary>
	/// Panel local position right after _initScroll; all scroll offsets and target positions are
	/// measured from it.
	/// </summary>
	private Vector3 _panelOrgLocalPos;

	private Transform _tItemRoot;

	/// <summary>
	/// Creation id of every instantiated view, assigned once and kept while the view moves between
	/// the pool and the spare list.
	/// </summary>
	private Dictionary<Transform, int> _transform2Index = new Dictionary<Transform, int>();

	private int _transform2IndexCount;

	private int _transform2IndexLuaCount;

	private int[] dataIndexMap = new int[1000];

	protected PosVector _posList;

	private void Awake()
	{
		_scrollView = GetComponent<UIScrollView>();
		_panel = GetComponent<UIPanel>();
		// Views are parented to this child so UpdateRootPosition can pin the layout origin to the
		// clip edge.
		_tItemRoot = UIUtil.GetChildByName(base.transform, "ROOT");
		if (_tItemRoot == null)
		{
			GameObject root = new GameObject();
			root.name = "ROOT";
			root.transform.SetParent(base.transform);
			root.transform.localScale = Vector3.one;
			_tItemRoot = root.transform;
		}
		// Awake runs before OnEnable, so ROOT is in place before Init lays out anything.
		UpdateRootPosition();
	}

	private void Start()
	{
	}

	private void OnEnable()
	{
		Init();
	}

	private void Init()
	{
		// Init runs on every enable and from _adjustItem, but the layout and scroll origin are set
		// up only once.
		if (_posList == null)
		{
			_posList = new PosVector(_itemSize, _spaceSize, _gridSize, _scrollView.movement);
			_initScroll();
		}
	}

	private void Update()
	{
	}

	private void FixedUpdate()
	{
	}

	private void LateUpdate()
	{
		Vector3 localPosition = _panel.transform.localPosition;
		// Any movement of the panel, from a drag, a spring or ScrollTo, shows up here and rebinds
		// the pool.
		if (!localPosition.Equals(_panelPos))
		{
			_panelPos = localPosition;
			UpdateAtNewPosition();
		}
	}

	public void UpdateAtNewPosition()
	{
		// The -20 revise makes the window start about 20 pixels further along than the panel
		// offset alone; see _GetFirstShowIndex.
		int firstShowIndex = _GetFirstShowIndex(-20);
		ResetPostion(firstShowIndex, false);
	}

	public void SetData(GameObject itemPrefab, int maxNums, int currentNums, ScrollViewDataChangeUpdate del)
	{
		_gItemPrefab = itemPrefab;
		SetPrefab();
		// Resets the panel to the start before the count changes; index 1 maps to entry 0, which
		// needs no count check.
		ScrollTo(1, false);
		SetMaxShowNum(currentNums);
		_dataChangedUpdateDel = del;
		_iCurrentItemIdx = 0;
		_removeAllObject();
		SetNum(maxNums);
		UpdateItem();
	}

	public void SetData(GameObject itemPrefab, int maxNums, int currentNums, ScrollViewDataChangeUpdate del, ScrollViewItemCreateDelForLua delForLua)
	{
		_itemCreatedDelForLua = delForLua;
		SetData(itemPrefab, maxNums, currentNums, del);
	}

	/// <summary>
	/// Both overloads end in _resetItemIndex with data refresh on.
	/// </summary>
	public void ResetPostion(int idx = 0)
	{
		ResetPostion(idx, true);
	}

	public void ResetPostion(int idx, bool isInit)
	{
		_resetItemIndex(idx);
	}

	/// <summary>
	/// Rotates the pool so slot 0 shows newFirstItemIndex, reusing views whose entry stays in view
	/// and rebinding only the rest.
	/// </summary>
	private void _resetItemIndex(int newFirstItemIndex, bool update = true)
	{
		int count = _itemList.Count;
		// Clamps to 0..(_iCurrentNums - pool size). Example: 50 entries and a pool of 12 turn a
		// request of 45 into 38, and -3 into 0.
		newFirstItemIndex = _computeIndex(newFirstItemIndex, count);
		if (newFirstItemIndex == _iCurrentItemIdx)
		{
			return;
		}
		int[] reboundIndices = null;
		Transform[] reboundViews = null;
		if (_iCurrentItemIdx > newFirstItemIndex)
		{
			// A backward jump of at least a full pool leaves no view on its old entry, so every
			// view is rebound to entries newFirst..newFirst+count-1, stored 1-based.
			if (newFirstItemIndex + count <= _iCurrentItemIdx)
			{
				reboundViews = _itemList.ToArray();
				reboundIndices = new int[count];
				for (int i = 0; i < count; i++)
				{
					reboundIndices[i] = i + newFirstItemIndex + 1;
				}
			}
			else
			{
				// Shift right with overlap: the last movedCount views move to the front and show the
				// new leading entries. The keptCount views that stay keep their data and are not
				// refreshed.
				int keptCount = count - (_iCurrentItemIdx - newFirstItemIndex);
				int movedCount = count - keptCount;
				List<Transform> movedViews = _itemList.GetRange(keptCount, movedCount);
				_itemList.RemoveRange(keptCount, movedCount);
				_itemList.InsertRange(0, movedViews);
				reboundViews = movedViews.ToArray();
				reboundIndices = new int[movedCount];
				for (int j = 0; j < movedCount; j++)
				{
					reboundIndices[j] = j + newFirstItemIndex + 1;
				}
			}
		}
		else if (_iCurrentItemIdx < newFirstItemIndex)
		{
			// A forward jump of at least a full pool; all views are rebound, as in the backward
			// case.
			if (_iCurrentItemIdx + count <= newFirstItemIndex)
			{
				reboundViews = _itemList.ToArray();
				// Shift left with overlap: the first movedCount views scroll out of the top and move
				// to the end of the list. They take the data indices just past the views that
				// stay, so only the moved views are refreshed. Example: count 10, current 0, new 3
				// gives keptCount 7 and movedCount 3, and the moved views get indices 11, 12 and 13.
				reboundIndices = new int[count];
				for (int k = 0; k < count; k++)
				{
					reboundIndices[k] = k + newFirstItemIndex + 1;
				}
			}
			else
			{
				int keptCount = count - (newFirstItemIndex - _iCurrentItemIdx);
				int movedCount = count - keptCount;
				List<Transform> movedViews = _itemList.GetRange(0, movedCount);
				_itemList.RemoveRange(0, movedCount);
				_itemList.AddRange(movedViews);
				reboundViews = movedViews.ToArray();
				reboundIndices = new int[movedCount];
				for (int l = 0; l < movedCount; l++)
				{
					reboundIndices[l] = l + newFirstItemIndex + keptCount + 1;
				}
			}
		}
		// _resetActive repositions every slot from the new start, so the rotated order matches the
		// entry order on screen.
		_iCurrentItemIdx = newFirstItemIndex;
		_resetActive(newFirstItemIndex, true);
		// AdjustNumberChangePosition passes false because UpdateItem refreshes the whole range
		// right after.
		if (update)
		{
			_updateDataList(reboundViews, reboundIndices);
		}
	}

	/// <summary>
	/// Places and names each slot at entry newFirstItemIndex + i and hides slots whose number
	/// reaches the entry count.
	/// </summary>
	private void _resetActive(int newFirstItemIndex, bool isInit)
	{
		int count = _itemList.Count;
		for (int i = 0; i < count; i++)
		{
			if (i >= _iCurrentNums)
			{
				_itemList[i].gameObject.SetActive(false);
				continue;
			}
			if (isInit)
			{
				int entryIndex = i + newFirstItemIndex;
				_itemList[i].localPosition = _posList[entryIndex];
				_itemList[i].gameObject.name = "Item" + i + "-" + entryIndex;
			}
			_itemList[i].gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Takes a 1-based position, clamped to 0..count after conversion. Inserting shifts later views
	/// one slot on, and since their entries also shift by one their data stays valid; only the view
	/// at the inserted slot is rebound.
	/// </summary>
	public void InsertIndex(int index)
	{
		index--;
		if (index < 0)
		{
			index = 0;
		}
		index = Math.Min(index, _iCurrentNums);
		int count = _itemList.Count;
		_iCurrentNums++;
		_lastNum = _iCurrentNums;
		// While the pool is below its cap, a new view is created instead of recycling one.
		if (count < _iMaxShowNums)
		{
			_insertItemList(index - _iCurrentItemIdx, 1);
			UpdateIndexRange(index + 1, index + 1);
		}
		else if (index < _iCurrentItemIdx + count)
		{
			// An insert inside the window recycles the last view to the insert slot; one before
			// the window recycles it to slot 0, which then shows the entry that slid into the
			// window. Inserts after the window only change the count.
			if (index >= _iCurrentItemIdx)
			{
				_removeAndInsert(count - 1, index - _iCurrentItemIdx);
			}
			else
			{
				_removeAndInsert(count - 1, 0);
			}
		}
	}

	/// <summary>
	/// Takes a 1-based position; 0 or less removes the last entry and a position past the end does
	/// nothing.
	/// </summary>
	public void RemoveIndex(int index)
	{
		index--;
		if (index < 0)
		{
			index = _iCurrentNums - 1;
		}
		else if (index > _iCurrentNums - 1)
		{
			return;
		}
		int count = _itemList.Count;
		// When all entries fit in the pool, the view is returned to the spare list and later views
		// slide up one slot, each still showing its own entry.
		if (_iCurrentNums <= count)
		{
			_removeItemList(index, 1);
			_iCurrentNums--;
			_lastNum = _iCurrentNums;
			return;
		}
		// The window touches the end of the list, so it moves back one entry instead of gaining an
		// empty slot.
		if (_iCurrentItemIdx + count == _iCurrentNums)
		{
			if (index >= _iCurrentItemIdx)
			{
				// The removed view is recycled to slot 0 and rebound to the entry that now starts
				// the window.
				_removeAndInsert(index - _iCurrentItemIdx, 0, true);
			}
			else
			{
				// A removal before the window shifts every visible entry down by one, so moving
				// the start back and repositioning keeps each view's data correct.
				_iCurrentItemIdx--;
				_updatePosition(0, count);
			}
			if (_scrollView.movement == UIScrollView.Movement.Horizontal)
			{
				// True when removing one entry drops a column. Example: 2 per column and 5 entries
				// gives ceil(2.5)-1 = 2 and ceil(4/2) = 2, so the content moves back one column
				// step while the clip offset moves the other way.
				if (Mathf.CeilToInt(_iCurrentNums / _gridSize.x) - 1 == Mathf.CeilToInt((_iCurrentNums - 1) / _gridSize.x))
				{
					Vector3 localPosition = _panel.transform.localPosition;
					localPosition.x += _itemSize.x + _spaceSize.x;
					_panel.transform.localPosition = localPosition;
					Vector2 clipOffset = _panel.clipOffset;
					float x = clipOffset.x;
					x -= _itemSize.x + _spaceSize.x;
					clipOffset.x = x;
					_panel.clipOffset = clipOffset;
				}
			}
			else if (_scrollView.movement == UIScrollView.Movement.Vertical && Mathf.CeilToInt(_iCurrentNums / _gridSize.y) - 1 == Mathf.CeilToInt((_iCurrentNums - 1) / _gridSize.y))
			{
				Vector3 localPosition = _panel.transform.localPosition;
				localPosition.y -= _itemSize.y + _spaceSize.y;
				_panel.transform.localPosition = localPosition;
				Vector2 clipOffset = _panel.clipOffset;
				float y = clipOffset.y;
				y += _itemSize.y + _spaceSize.y;
				clipOffset.y = y;
				_panel.clipOffset = clipOffset;
			}
		}
		else
		{
			// Removals after the window change only the count.
			if (index >= _iCurrentItemIdx + count)
			{
				_iCurrentNums--;
				_lastNum = _iCurrentNums;
				return;
			}
			if (index >= _iCurrentItemIdx)
			{
				// Recycles the removed view to the last slot, where it is rebound to the entry
				// that moves into the window's end.
				_removeAndInsert(index - _iCurrentItemIdx, count - 1);
			}
			else
			{
				_iCurrentItemIdx--;
				_updatePosition(0, count);
			}
		}
		_iCurrentNums--;
		_lastNum = _iCurrentNums;
	}

	/// <summary>
	/// Moves one view between slots, repositions every slot from the lower of the two, and rebinds
	/// only the moved view; the others keep entries that shifted with them.
	/// </summary>
	private void _removeAndInsert(int removeIndex, int addIndex, bool subCurrentItemIdx = false)
	{
		Transform movedView = _itemList[removeIndex];
		int count = _itemList.Count;
		_itemList.RemoveAt(removeIndex);
		_itemList.Insert(addIndex, movedView);
		if (subCurrentItemIdx)
		{
			_iCurrentItemIdx--;
		}
		int firstSlot = Math.Min(removeIndex, addIndex);
		_updatePosition(firstSlot, count - firstSlot);
		_updateData(movedView, _iCurrentItemIdx + addIndex + 1);
	}

	/// <summary>
	/// Refreshes one 1-based entry if it is inside the window; otherwise it is rebound when it
	/// scrolls into view.
	/// </summary>
	public void UpdateIndex(int index)
	{
		index--;
		int count = _itemList.Count;
		int slot = index - _iCurrentItemIdx;
		if (slot >= 0 && slot < count)
		{
			_updateData(_itemList[slot], index + 1);
		}
	}

	/// <summary>
	/// Converts the 1-based range to 0-based and clips it to the window, then refreshes those
	/// views. Example: window 10..19 and range 5..12 (0-based 4..11) refreshes slots 0..1 with
	/// entries 11 and 12.
	/// </summary>
	public void UpdateIndexRange(int first, int last)
	{
		first--;
		last--;
		if (first > last)
		{
			return;
		}
		int count = _itemList.Count;
		int windowEnd = _iCurrentItemIdx + count;
		List<Transform> views = new List<Transform>();
		int firstVisible = Math.Max(first, _iCurrentItemIdx);
		int viewCount = 0;
		for (int i = firstVisible; i < windowEnd && i <= last; i++)
		{
			int index = i - _iCurrentItemIdx;
			Transform item = _itemList[index];
			views.Add(item);
			viewCount++;
		}
		if (views.Count != 0)
		{
			int[] dataIndices = new int[viewCount];
			while (viewCount > 0)
			{
				viewCount--;
				dataIndices[viewCount] = firstVisible + viewCount + 1;
			}
			_updateDataList(views.ToArray(), dataIndices);
		}
	}

	private void _updateData(Transform data, int dataIndex)
	{
		Transform[] dataList = new Transform[1] { data };
		int[] dataIndexList = new int[1] { dataIndex };
		_updateDataList(dataList, dataIndexList);
	}

	/// <summary>
	/// The Ex delegate gets the 1-based arrays; the per-view delegate gets a 0-based index and the
	/// creation id. Every view comes from _createObject, which registers it when it is
	/// instantiated.
	/// </summary>
	private void _updateDataList(Transform[] dataList, int[] dataIndexList)
	{
		if (_itemDataUpdateEx != null)
		{
			_itemDataUpdateEx(dataList, dataIndexList);
		}
		if (_dataChangedUpdateDel == null)
		{
			return;
		}
		int count = dataList.Length;
		for (int i = 0; i < count; i++)
		{
			Transform view = dataList[i];
			int creationId = _transform2Index[view];
			_dataChangedUpdateDel(view.gameObject, dataIndexList[i] - 1, creationId);
		}
	}

	public void SetDelegate(ScrollViewDataChangeUpdateEx update)
	{
		_itemDataUpdateEx = update;
	}

	/// <summary>
	/// With no _scrollViewItem set this keeps the prefab already assigned.
	/// </summary>
	public void SetPrefab()
	{
		if (_scrollViewItem != null)
		{
			_gItemPrefab = _scrollViewItem;
			_gItemPrefab.SetActive(false);
		}
	}

	public void SetPrefab(GameObject go)
	{
		_gItemPrefab = go;
	}

	public void SetMaxNum(int maxNums)
	{
		SetNum(maxNums);
	}

	/// <summary>
	/// Full visible count less the empty places in the last partial line. Example: 12 fit, 3 per
	/// line, 10 entries gives 12 - (3 - 1) = 10.
	/// </summary>
	private int GetFixedMaxShowNums()
	{
		int perLine = 0;
		if (_scrollView.movement == UIScrollView.Movement.Horizontal)
		{
			perLine = (int)_gridSize.x;
		}
		else if (_scrollView.movement == UIScrollView.Movement.Vertical)
		{
			perLine = (int)_gridSize.y;
		}
		return _iMaxCompleteShowNums - (perLine - _iCurrentNums % perLine);
	}

	private int _computeIndex(int newFirstItemIndex, int scope)
	{
		int iCurrentNums = _iCurrentNums;
		if (newFirstItemIndex >= iCurrentNums - scope)
		{
			newFirstItemIndex = iCurrentNums - scope;
		}
		if (newFirstItemIndex < 0)
		{
			newFirstItemIndex = 0;
		}
		return newFirstItemIndex;
	}

	public void StopAction()
	{
		SpringPanel.Stop(_panel.cachedGameObject);
	}

	public int GetCurrentIndex()
	{
		return _iCurrentItemIdx;
	}

	/// <summary>
	/// Stops any spring first so a running animation does not move the panel against the new count.
	/// </summary>
	public void SetNum(int num)
	{
		StopAction();
		_lastNum = _iCurrentNums;
		_iCurrentNums = num;
		_adjustItem(num);
		Debug.Log("UIScrollGrid.SetNum() num:" + num);
	}

	private int _GetFirstShowIndex(int revise = -20)
	{
		int firstIndex = 0;
		if (_scrollView.movement == UIScrollView.Movement.Horizontal)
		{
			// Panel offset plus revise, minus one gap, divided by the line step and truncated to
			// whole lines, times items per line. Example: step 110, 2 per column, panel moved
			// -250: (250 + 20 - 10) / 110 = 2.36, so 2 lines and entry 4.
			firstIndex = (int)((0f - (_panelPos.x - _panelOrgLocalPos.x + revise) - _spaceSize.x) / (_itemSize.x + _spaceSize.x)) * (int)_gridSize.x;
		}
		else if (_scrollView.movement == UIScrollView.Movement.Vertical)
		{
			// Same rule for vertical scrolling, where the panel moves up (positive y) as the
			// content advances.
			firstIndex = (int)((_panelPos.y - _panelOrgLocalPos.y + revise + _spaceSize.y) / (_itemSize.y + _spaceSize.y)) * (int)_gridSize.y;
		}
		return firstIndex;
	}

	public int GetFirstShowIndex()
	{
		return _GetFirstShowIndex() + 1;
	}

	/// <summary>
	/// Clip width rounded down to an even number, less the soft-clip border on each side. Example:
	/// 401 becomes 400, half 200, softness 4 gives 196, so 392.
	/// </summary>
	public int _getViewWidth()
	{
		int width = Mathf.RoundToInt(_panel.finalClipRegion.z);
		if ((width & 1) != 0)
		{
			width--;
		}
		float halfWidth = width * 0.5f;
		halfWidth = Mathf.Round(halfWidth);
		if (_panel.clipping == UIDrawCall.Clipping.SoftClip)
		{
			halfWidth -= _panel.clipSoftness.x;
		}
		return (int)(halfWidth * 2f);
	}

	public int _getViewHeight()
	{
		int height = Mathf.RoundToInt(_panel.finalClipRegion.w);
		if ((height & 1) != 0)
		{
			height--;
		}
		float halfHeight = height * 0.5f;
		halfHeight = Mathf.Round(halfHeight);
		if (_panel.clipping == UIDrawCall.Clipping.SoftClip)
		{
			halfHeight -= _panel.clipSoftness.y;
		}
		return (int)(halfHeight * 2f);
	}

	/// <summary>
	/// A nonzero value is used as given. For 0 the pool covers the visible lines rounded up plus
	/// two spare lines. Example: view 392, item 100, gap 10: ceil(402 / 110) + 2 = 6 lines, times 2
	/// per line gives 12.
	/// </summary>
	public void SetMaxShowNum(int maxShowNum)
	{
		_iMaxShowNums = maxShowNum;
		if (maxShowNum != 0)
		{
			return;
		}
		if (_scrollView.movement == UIScrollView.Movement.Horizontal)
		{
			int lineCount = Mathf.CeilToInt((_getViewWidth() + _spaceSize.x) / (_itemSize.x + _spaceSize.x)) + 2;
			_iMaxShowNums = Mathf.FloorToInt(lineCount * _gridSize.x);
		}
		else if (_scrollView.movement == UIScrollView.Movement.Vertical)
		{
			int lineCount = Mathf.CeilToInt((_getViewHeight() + _spaceSize.y) / (_itemSize.y + _spaceSize.y)) + 2;
			_iMaxShowNums = Mathf.FloorToInt(lineCount * _gridSize.y);
		}
	}

	/// <summary>
	/// Same measure as SetMaxShowNum but rounded down, so only whole lines count: floor(402 / 110)
	/// = 3 lines, 6 items.
	/// </summary>
	public void _UpdateMaxCompleteShowNum()
	{
		if (_scrollView.movement == UIScrollView.Movement.Horizontal)
		{
			int lineCount = Mathf.FloorToInt((_getViewWidth() + _spaceSize.x) / (_itemSize.x + _spaceSize.x));
			_iMaxCompleteShowNums = Mathf.FloorToInt(lineCount * _gridSize.x);
		}
		else if (_scrollView.movement == UIScrollView.Movement.Vertical)
		{
			int lineCount = Mathf.FloorToInt((_getViewHeight() + _spaceSize.y) / (_itemSize.y + _spaceSize.y));
			_iMaxCompleteShowNums = Mathf.FloorToInt(lineCount * _gridSize.y);
		}
	}

	public void SetBasic(ScrollViewDataChangeUpdateEx update, GameObject itemPrefab, int maxNums, int maxShowNum)
	{
		SetDelegate(update);
		SetPrefab(itemPrefab);
		SetMaxShowNum(maxShowNum);
		SetNum(maxNums);
	}

	/// <summary>
	/// Rebinds the pool to idx, then lets NGUI recompute the content bounds.
	/// </summary>
	public void ResetNumAndPosition(int maxNums, int idx)
	{
		SetNum(maxNums);
		UpdateItem();
		_resetItemIndex(idx);
		_scrollView.ResetPosition();
	}

	public void UpdateItem()
	{
		AdjustNumberChangePosition();
		UpdateIndexRange(1, _iCurrentNums);
	}

	/// <summary>
	/// On a count change the window is pulled back so the fully visible part still holds entries,
	/// and the panel is scrolled to match.
	/// </summary>
	public void AdjustNumberChangePosition()
	{
		if (_lastNum != _iCurrentNums)
		{
			int newFirstItemIndex = _GetFirstShowIndex();
			newFirstItemIndex = _computeIndex(newFirstItemIndex, _iMaxCompleteShowNums);
			_resetItemIndex(newFirstItemIndex, false);
			ScrollTo(newFirstItemIndex + 1, false);
			_lastNum = _iCurrentNums;
		}
	}

	/// <summary>
	/// Resizes the pool for maxNums and refreshes entries 1..maxNums without changing
	/// _iCurrentNums.
	/// </summary>
	public void UpdateItem(int maxNums)
	{
		_adjustItem(maxNums);
		UpdateIndexRange(1, maxNums);
	}

	public void GotoIndex(int idx)
	{
		ScrollTo(idx + 1);
	}

	public void ScrollTo(int index)
	{
		ScrollTo(index, false);
	}

	/// <summary>
	/// Takes a 1-based index clamped to the entries; an empty list ignores any index past 1. With
	/// action set the panel springs there, otherwise it jumps.
	/// </summary>
	public void ScrollTo(int index, bool action)
	{
		index--;
		if (index <= 0)
		{
			index = 0;
		}
		else
		{
			if (_iCurrentNums <= 0)
			{
				return;
			}
			if (index >= _iCurrentNums)
			{
				index = _iCurrentNums - 1;
			}
		}
		Vector3 targetPos = _panelOrgLocalPos;
		if (_scrollView.movement == UIScrollView.Movement.Horizontal)
		{
			targetPos = _getHorizontalPosition(index);
		}
		else if (_scrollView.movement == UIScrollView.Movement.Vertical)
		{
			targetPos = _getVerticalPosition(index);
		}
		if (action)
		{
			SpringPanel.Begin(_panel.cachedGameObject, targetPos, _fAutoVelocity);
		}
		else
		{
			SetTargetPanelPosition(targetPos);
		}
	}

	/// <summary>
	/// Positive as the content advances: the panel moves left in horizontal mode and up in vertical
	/// mode.
	/// </summary>
	public float GetScrollOffset()
	{
		float result = 0f;
		Vector3 localPosition = _panel.transform.localPosition;
		if (_scrollView.movement == UIScrollView.Movement.Horizontal)
		{
			result = _panelOrgLocalPos.x - localPosition.x;
		}
		else if (_scrollView.movement == UIScrollView.Movement.Vertical)
		{
			result = localPosition.y - _panelOrgLocalPos.y;
		}
		return result;
	}

	public void SetScrollOffset(float offset)
	{
		Vector3 panelOrgLocalPos = _panelOrgLocalPos;
		float x = panelOrgLocalPos.x;
		float y = panelOrgLocalPos.y;
		float z = panelOrgLocalPos.z;
		if (_scrollView.movement == UIScrollView.Movement.Horizontal)
		{
			x -= offset;
		}
		else if (_scrollView.movement == UIScrollView.Movement.Vertical)
		{
			y += offset;
		}
		SetTargetPanelPosition(new Vector3(x, y, z));
	}

	/// <summary>
	/// Moves the panel and shifts the clip offset by the opposite amount, so the clipped area stays
	/// put on screen and only the content moves.
	/// </summary>
	private void SetTargetPanelPosition(Vector3 targetPos)
	{
		Vector3 localPosition = _panel.transform.localPosition;
		_panel.transform.localPosition = targetPos;
		Vector2 clipOffset = _panel.clipOffset;
		clipOffset.x -= targetPos.x - localPosition.x;
		clipOffset.y -= targetPos.y - localPosition.y;
		_panel.clipOffset = clipOffset;
	}

	private Vector3 _getHorizontalPosition(int index)
	{
		int viewWidth = _getViewWidth();
		float step = _itemSize.x + _spaceSize.x;
		// Number of wholly visible items; if all entries fit, the view stays at the start.
		int fullyShown = Mathf.FloorToInt((viewWidth + _spaceSize.x) / step * (float)(int)_gridSize.x);
		if (fullyShown > _iCurrentNums)
		{
			index = 0;
		}
		else
		{
			// Caps the index so the last column lands at the far edge. Example: 2 per column, 9
			// entries, 6 fully shown: 9 rounds up to 10, minus 6 gives at most 4.
			index = Math.Min(index, (_iCurrentNums + (int)_gridSize.x - 1) / (int)_gridSize.x * (int)_gridSize.x - fullyShown);
		}
		// posList x for column c is c * step + item / 2, so this puts column c at the left clip
		// edge.
		return new Vector3(_panelOrgLocalPos.x - _posList[index].x + _itemSize.x / 2f, _panelOrgLocalPos.y, _panelOrgLocalPos.z);
	}

	private Vector3 _getVerticalPosition(int index)
	{
		int viewHeight = _getViewHeight();
		float step = _itemSize.y + _spaceSize.y;
		int fullyShown = Mathf.FloorToInt((viewHeight + _spaceSize.y) / step * (float)(int)_gridSize.y);
		if (fullyShown > _iCurrentNums)
		{
			index = 0;
		}
		else
		{
			index = Math.Min(index, (_iCurrentNums + (int)_gridSize.y - 1) / (int)_gridSize.y * (int)_gridSize.y - fullyShown);
		}
		// posList y for row r is -step * r - item / 2, so this raises the panel by r steps and
		// puts row r at the top edge.
		return new Vector3(_panelOrgLocalPos.x, _panelOrgLocalPos.y - _posList[index].y - _itemSize.y / 2f, _panelOrgLocalPos.z);
	}

	/// <summary>
	/// The complete count and root position both depend on the clip region, so both are refreshed.
	/// </summary>
	public void ChangeSize(Vector4 clipSize, Vector2 offset)
	{
		_panel.baseClipRegion = clipSize;
		_panel.clipOffset = offset;
		_UpdateMaxCompleteShowNum();
		UpdateRootPosition();
	}

	private void UpdateRootPosition()
	{
		Vector4 finalClipRegion = _panel.finalClipRegion;
		if (_scrollView.movement == UIScrollView.Movement.Horizontal)
		{
			// Horizontal layout starts at the left clip edge, centred vertically; vertical layout
			// starts at the top edge, centred horizontally.
			_tItemRoot.localPosition = new Vector3(0f - _panel.GetViewSize().x / 2f + finalClipRegion.x, finalClipRegion.y, 0f);
		}
		else if (_scrollView.movement == UIScrollView.Movement.Vertical)
		{
			_tItemRoot.localPosition = new Vector3(0f + finalClipRegion.x, _panel.GetViewSize().y / 2f + finalClipRegion.y, 0f);
		}
	}

	private void _initScroll()
	{
		// Pinning the content pivot to the start edge makes ResetPosition leave the panel at the
		// first entry, which becomes the origin.
		if (_scrollView.movement == UIScrollView.Movement.Horizontal)
		{
			_scrollView.contentPivot = UIWidget.Pivot.Left;
		}
		else
		{
			_scrollView.contentPivot = UIWidget.Pivot.Top;
		}
		_scrollView.ResetPosition();
		_panelOrgLocalPos = _panel.transform.localPosition;
		_panelPos = _panel.transform.localPosition;
		_UpdateMaxCompleteShowNum();
	}

	/// <summary>
	/// Grows or shrinks the pool to min(entryCount, _iMaxShowNums). Views that are removed go to _tmpList
	/// for reuse.
	/// </summary>
	private void _adjustItem(int entryCount)
	{
		// Init makes sure the layout exists when this runs before OnEnable.
		Init();
		// Once entries exceed the pool cap less two, the drag-end spring-back handler is
		// installed.
		if (entryCount > _iMaxShowNums - 2)
		{
			setDragFinished();
		}
		int poolSize = Math.Min(entryCount, _iMaxShowNums);
		int count = _itemList.Count;
		int delta = poolSize - count;
		if (delta != 0)
		{
			if (delta < 0)
			{
				_removeLast(-delta);
			}
			else
			{
				_insertItemList(count, delta);
			}
		}
	}

	private Transform _createObject()
	{
		GameObject viewObject;
		// Spare views are reused before any new instance is made; only new instances get a
		// creation id.
		if (_tmpList.Count > 0)
		{
			Transform pooled = _tmpList[0];
			_tmpList.RemoveAt(0);
			viewObject = pooled.gameObject;
		}
		else
		{
			viewObject = UnityEngine.Object.Instantiate(_gItemPrefab, _tItemRoot);
			_transform2Index[viewObject.transform] = _transform2IndexCount++;
		}
		viewObject.SetActive(true);
		return viewObject.transform;
	}

	private void _removeObject(Transform ts)
	{
		_tmpList.Insert(0, ts);
		ts.gameObject.SetActive(false);
	}

	private void _removeAllObject()
	{
		for (int i = _itemList.Count - 1; i >= 0; i--)
		{
			Transform ts = _itemList[i];
			_removeObject(ts);
		}
		_itemList.Clear();
	}

	/// <summary>
	/// Creates views at consecutive slots from index, places each at its entry, then repositions
	/// the slots after them, which have moved on by count.
	/// </summary>
	private void _insertItemList(int index, int count)
	{
		if (count <= 0)
		{
			return;
		}
		int[] dataIndices = new int[count];
		Transform[] createdViews = new Transform[count];
		for (int i = 0; i < count; i++)
		{
			Transform view = null;
			view = _createObject();
			view.localScale = _gItemPrefab.transform.localScale;
			view.localPosition = _posList[_iCurrentItemIdx + index + i];
			_itemList.Insert(index + i, view);
			createdViews[i] = view;
			dataIndices[i] = _iCurrentItemIdx + index + i + 1;
		}
		// The array is sized by the number of ids ever issued, so it includes spare views.
		if (_itemCreatedDelForLua != null)
		{
			Transform[] viewsById = new Transform[_transform2IndexCount];
			foreach (KeyValuePair<Transform, int> item in _transform2Index)
			{
				viewsById[item.Value] = item.Key;
			}
			_itemCreatedDelForLua(viewsById);
		}
		_updatePosition(index, _itemList.Count);
	}

	/// <summary>
	/// Returns views to the spare list from the back, then closes the gap by repositioning later
	/// slots.
	/// </summary>
	private void _removeItemList(int index, int count)
	{
		if (count <= 0)
		{
			return;
		}
		for (int i = count - 1; i >= 0; i--)
		{
			Transform ts = _itemList[i + index];
			_removeObject(ts);
		}
		_itemList.RemoveRange(index, count);
		_updatePosition(index, _itemList.Count);
	}

	/// <summary>
	/// Places slots from index on at their entries, stopping at the end of the list even when count
	/// is larger.
	/// </summary>
	private void _updatePosition(int index, int count)
	{
		int iCurrentItemIdx = _iCurrentItemIdx;
		int updateCount = Math.Min(count, _itemList.Count - index);
		for (int i = 0; i < updateCount; i++)
		{
			_itemList[i + index].localPosition = _posList[iCurrentItemIdx + i + index];
		}
	}

	/// <summary>
	/// Installs the handler only once. After a drag that left the panel before its origin (right of
	/// it horizontally, below it vertically), it springs back to the origin.
	/// </summary>
	private void setDragFinished()
	{
		if (_dragFinishedSetting)
		{
			return;
		}
		_dragFinishedSetting = true;
		_scrollView.onDragFinished = delegate
		{
			if (_scrollView.movement == UIScrollView.Movement.Horizontal)
			{
				if (_panel.transform.localPosition.x > _panelOrgLocalPos.x)
				{
					SpringPanel.Begin(_panel.cachedGameObject, _panelOrgLocalPos, _fAutoVelocity);
				}
			}
			else if (_scrollView.movement == UIScrollView.Movement.Vertical && _panel.transform.localPosition.y < _panelOrgLocalPos.y)
			{
				SpringPanel.Begin(_panel.cachedGameObject, _panelOrgLocalPos, _fAutoVelocity);
			}
		};
	}

	/// <summary>
	/// Destroys both the pooled and the spare views, since the spare ones are still children of
	/// ROOT.
	/// </summary>
	protected virtual void OnDestroy()
	{
		_dataChangedUpdateDel = null;
		_itemCreatedDelForLua = null;
		_itemDataUpdateEx = null;
		for (int i = 0; i < _itemList.Count; i++)
		{
			UnityEngine.Object.Destroy(_itemList[i].gameObject);
		}
		_itemList.Clear();
		for (int j = 0; j < _tmpList.Count; j++)
		{
			UnityEngine.Object.Destroy(_tmpList[j].gameObject);
		}
		_tmpList.Clear();
	}

	private void _removeLast(int removeCount)
	{
		int count = _itemList.Count;
		for (int i = count - 1; i >= count - removeCount; i--)
		{
			Transform ts = _itemList[i];
			_removeObject(ts);
			_itemList.RemoveAt(i);
		}
	}

	/// <summary>
	/// Returns every pooled view to the spare list without destroying any.
	/// </summary>
	public void ClearItems()
	{
		if (!(_tItemRoot == null))
		{
			_removeLast(_itemList.Count);
		}
	}

	private void _clearList(List<Transform> list)
	{
		if (list == null)
		{
			return;
		}
		int count = list.Count;
		for (int i = 0; i < count; i++)
		{
			UnityEngine.Object.Destroy(list[i].gameObject);
		}
		list.Clear();
	}

	/// <summary>
	/// Maps an entry index to a local position under ROOT, plus the offset set by SetOffset.
	/// </summary>
	public class PosVector
	{
		private Vector2 _itemSize;

		private Vector2 _spaceSize;

		private Vector2 _gridSize;

		private UIScrollView.Movement _movement;

		private float _x;

		private float _y;

		public PosVector(Vector2 itemSize, Vector2 spaceSize, Vector2 gridSize, UIScrollView.Movement movement)
		{
			_itemSize = itemSize;
			_spaceSize = spaceSize;
			_movement = movement;
			_gridSize = gridSize;
		}

		public void SetOffset(float x, float y)
		{
			_x = x;
			_y = y;
		}

		public Vector3 this[int i]
		{
			get
			{
				float x = 0f;
				float y = 0f;
				if (_movement == UIScrollView.Movement.Horizontal)
				{
					// Entries fill each column before the next; rows are centred on 0. Example: 3
					// per column, step 110, item 100, i = 4: column 1 gives x = 160, row 1 gives y
					// = 0.
					int row = i % (int)_gridSize.x;
					x = Mathf.FloorToInt(i / _gridSize.x) * (_itemSize.x + _spaceSize.x) + _itemSize.x / 2f;
					y = (row - (_gridSize.x - 1f) / 2f) * (_itemSize.y + _spaceSize.y);
				}
				else if (_movement == UIScrollView.Movement.Vertical)
				{
					// Entries fill each row before the next; columns are centred on 0 and rows go
					// down from -item / 2.
					int row = Mathf.FloorToInt(i / _gridSize.y);
					x = ((i % (int)_gridSize.y) - (_gridSize.y - 1f) / 2f) * (_itemSize.x + _spaceSize.x);
					y = (0f - (_itemSize.y + _spaceSize.y)) * row - _itemSize.y / 2f;
				}
				else
				{
					int row = Mathf.FloorToInt(i / _gridSize.y);
					x = ((i % (int)_gridSize.y) - (_gridSize.y - 1f) / 2f) * _itemSize.x;
					y = _itemSize.y * row + _itemSize.y + _spaceSize.y;
				}
				return new Vector3(x + _x, y + _y, 0f);
			}
		}
	}
}
