/*
 * Shows a list of many entries using only enough row objects to fill the panel plus a margin, and
 * reuses those rows as the view scrolls. Initialize builds or reuses a pool of prefab copies,
 * binds the first mItemSize of them to data indices through UIRecycleScrollItem, and places the
 * grid. After that, Update calls Reposition whenever the transform has moved. Reposition turns
 * scroll distance into a line offset and moves rows from one end of mItems to the other, giving
 * each a new index. The grid's positionOffset then lays those rows out on their new lines, and
 * LateUpdate maps the scroll distance onto any assigned scrollbars.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[RequireComponent(typeof(UIScrollView))]
public class UIRecycleScrollView : MonoBehaviour 
{
	protected List< UnityEngine.GameObject >	mObjectPool		= new List< UnityEngine.GameObject >();
	/// <summary>
	/// Ordered from the first shown index to the last. Reposition rotates this list and rebuilds
	/// the child order from it.
	/// </summary>
	public	 List< UIRecycleScrollItem >		mItems;

	[HideInInspector]
	public	 UIScrollView			 			mScrollView;
	protected UIRecycleGrid			 			mGrid;
	
	protected Vector3				 			mStartPos;
	protected int					 			mMaxSize;
	protected int					 			mItemSize;
	/// <summary>
	/// The number of rows needed to cover the visible area plus five spare lines, multiplied by
	/// cells per line. mItemSize is this value capped by the entry count.
	/// </summary>
	protected int					 			mCalcSize;
	protected string				 			mItemName;
	protected string				 			mFormat;

	protected Transform							mTrans;
	protected Vector3							mLastPosition;

	public UIProgressBar		horizontalScrollBar;
	public UIProgressBar		verticalScrollBar;
	public bool					isInfinity;

	#region Property
	public int Count
	{
		get { return mItems.Count; }
	}

	protected bool canInfinity
	{
		get
		{
			// Wrapping is allowed only when the list is long enough to use the full computed row
			// count. A list short enough to fit never wraps.
			if (mCalcSize != mItemSize)
			{
				return false;
			}
			
			return isInfinity;
		}
	}
	#endregion	
	
	#region Mono
	void Awake()
	{
		mScrollView = GetComponent<UIScrollView>();
		mGrid = GetComponentInChildren<UIRecycleGrid>();
		
		if (null == mGrid)
		{
			Debug.LogError("Need UIRecycleGrid !! ");
		}
		
		mTrans = transform;
		mStartPos = mTrans.localPosition;
	}
	#endregion
	
	#region Operation
	public void Clear()
	{
		for (int n=0; n<mObjectPool.Count; ++n)
		{
			mObjectPool[n].SetActive(false);
		}
	}
	
	public void Destory()
	{
		for (int n=0; n<mObjectPool.Count; ++n)
		{
			// Destroys every pooled object at once and empties the pool, so the next Initialize
			// instantiates new rows.
			DestroyImmediate(mObjectPool[n]);
		}
		mObjectPool.Clear();
	}
	
	public virtual void Initialize(GameObject prefab, int size, Action< GameObject, int > eve, bool resetpos = true, bool destroyPool = false)
	{
		mMaxSize 	= size;
		mItemName	= prefab.name;
		// Row names are zero-padded to the digit count of size, so name order matches index order
		// in the grid. A size of 250 gives "d3", which turns index 7 into the prefab name plus
		// "007".
		mFormat		= "d" + size.ToString().Length;

		if (mScrollView.canMoveVertically)
		{
			// A visible height of 800 and a cell height of 100 give 8 + 5 = 13 lines; with
			// maxPerLine 2 that makes 26 rows. If both directions can move, the horizontal result
			// wins because it is assigned last.
			mCalcSize = (int)(mScrollView.panel.baseClipRegion.w / mGrid.cellHeight) + 5;
			mCalcSize *= Mathf.Max(1, mGrid.maxPerLine);		
		}
		if (mScrollView.canMoveHorizontally)
		{
			mCalcSize = (int)(mScrollView.panel.baseClipRegion.z / mGrid.cellWidth) + 5;
			mCalcSize *= Mathf.Max(1, mGrid.maxPerLine);
		}
	
		mScrollView.DisableSpring();
		mItemSize = Mathf.Min(mCalcSize, size);
		if (destroyPool)
		{
			Destory();
		}
	
		// The pool only grows: existing objects are reused and only the shortfall is created. Each
		// row gets a UIDragScrollView pointing at this scroll view so dragging a row scrolls the
		// list.
		for (int n = mObjectPool.Count; n < mItemSize; ++n)
		{
			GameObject go 			= Instantiate(prefab);
			go.transform.parent 	= mGrid.transform;
			go.transform.localScale = Vector3.one;
			
			UIDragScrollView dragScrollView = go.GetComponent<UIDragScrollView>();
			
			if (null == dragScrollView)
			{
				dragScrollView = go.AddComponent<UIDragScrollView>();				
			}
			dragScrollView.scrollView = mScrollView;
			
			mObjectPool.Add(go);
		}	
	
		// Extra pooled objects from an earlier, larger initialization are hidden, not destroyed.
		for (int n = mItemSize; n < mObjectPool.Count; ++n)
		{
			mObjectPool[n].SetActive(false);
		}

		mItems.Clear();
		if (resetpos)
		{
			mGrid.SetOffset(0);
			
			// The transform goes back to its start position and the clip offset moves by the
			// opposite amount, the same pairing ScrollPosition uses. This returns the view to its
			// start with the visible window following it.
			Vector3 delta = mStartPos - mTrans.localPosition;
			Vector2 o = mScrollView.panel.clipOffset;
			
			o.x -= delta.x;
			o.y -= delta.y;
			
			mScrollView.panel.clipOffset = o;
			
			mTrans.localPosition = mStartPos;
		}

		int offset = mGrid.positionOffset;
		for (int n = 0; n < mItemSize; ++n)
		{
			UIRecycleScrollItem comp = mObjectPool[n].GetComponent< UIRecycleScrollItem >();
			
			if (null == comp)
			{
				comp = mObjectPool[n].AddComponent< UIRecycleScrollItem >();
			}
			
			// When resetpos is false the grid keeps its offset, so rows start at the first index
			// of that line. An offset of 3 with maxPerLine 2 gives indices 6, 7 and so on. Rows at
			// or past mMaxSize are bound but hidden.
			int idx = offset * mGrid.maxPerLine + n;
			UnityExtensions.SetActive(comp, idx < mMaxSize);
			comp.Init(idx, mMaxSize, IndexofName(idx), eve);
			comp.transform.parent = mGrid.transform;
			mItems.Add(comp);
		}

		mGrid.Reposition();

		if (mScrollView.canMoveVertically)
		{
			// Scrolling is enabled only when the pool is at most four short of the computed count.
			// With mCalcSize 13, a list of 9 or more entries scrolls and a shorter one stays
			// fixed.
			mScrollView.enabled = mCalcSize - 4 <= mItemSize;
		
			if (mCalcSize == mItemSize)
			{
				// (h + c) / 2 - c equals h / 2 - c / 2, so a clip height of 800 and a cell height
				// of 100 put the first row's center at 350, half a cell below the top edge.
				mGrid.transform.localPosition = new Vector3(0, (mScrollView.panel.baseClipRegion.w + mGrid.cellHeight) / 2 - mGrid.cellHeight, 0);
			}
			else
			{
				if (mScrollView.contentPivot == UIWidget.Pivot.Top)
				{
					mGrid.transform.localPosition = new Vector3(0, (mScrollView.panel.baseClipRegion.w - mGrid.cellHeight) / 2, 0);
				}
				else
				if (mScrollView.contentPivot == UIWidget.Pivot.Center)
				{
					mGrid.transform.localPosition = new Vector3(0, - (mItemSize * mGrid.cellHeight) / 2  + mGrid.cellHeight / 2, 0);
				}
			}
		}
		
		if (mScrollView.canMoveHorizontally)
		{
			mScrollView.enabled = mCalcSize - 4 <= mItemSize;
		
			if (mCalcSize == mItemSize)
			{
				mGrid.transform.localPosition = new Vector3((-mScrollView.panel.baseClipRegion.z + mGrid.cellWidth / 2) / 2 - mGrid.cellWidth, 0, 0);
			}
			else
			{
				mGrid.transform.localPosition = new Vector3(- (mItemSize * mGrid.cellWidth) / 2 + mGrid.cellWidth / 2, 0, 0);
			}
		}
		
		
		if (null != verticalScrollBar)
		{
			UnityExtensions.SetActive(verticalScrollBar, mScrollView.enabled);
			
			UIScrollBar vertical = verticalScrollBar as UIScrollBar;
			
		    if (vertical != null)
		    {
				// Bar size is the pool's share of twice the entry count, clamped to the range 0.1
				// to 0.5. Thirteen rows over 100 entries give 0.065, which is raised to 0.1.
				vertical.barSize = Mathf.Clamp(mItemSize / (size*2.0f), 0.1f, 0.5f);
			}
		}
		
		if (null != horizontalScrollBar)
		{
			UnityExtensions.SetActive(horizontalScrollBar, mScrollView.enabled);

			UIScrollBar horizontal = horizontalScrollBar as UIScrollBar;
			
		    if (horizontal != null)
		    {
				horizontal.barSize = Mathf.Clamp(mItemSize / (size*2.0f), 0.1f, 0.5f);
			}			
		}

		// The final Reposition lines the rows up with wherever the content now sits, which matters
		// when resetpos left the position unchanged.
		Reposition();
	}
	
	public void ReLoad()
	{
		foreach (UIRecycleScrollItem item in mItems)
		{
			// Rebinds every row to the index it already holds, so content refreshes without
			// scrolling.
			item.CallEvent();
		}
	}
	
	public void SetMaxCount(int cnt)
	{
		// Changes only the limit that hides rows during recycling. The pool, row count and
		// scrollbars keep their values from Initialize.
		mMaxSize = cnt;
	}
	
	void Update()
	{
		// The world position saved by the last Reposition lets frames where the content has not
		// moved skip all work.
		if (mLastPosition == mTrans.position)
			return;
		Reposition();
	}
	
	public void ScrollPosition(int n)
	{
		Vector3 p = mTrans.localPosition;
		
		if (mScrollView.canMoveVertically)
		{
			p.y += mGrid.cellHeight * n;
		}
		if (mScrollView.canMoveHorizontally)
		{
			p.x += mGrid.cellWidth * n;
		}

		mTrans.localPosition = p;
		
		// The clip offset is set to the negated local position so the panel's visible window
		// follows a move of n whole cells. Recycling then runs at once instead of waiting for
		// Update.
		mScrollView.panel.clipOffset = -p;
		Reposition();
	}
	
	public void Reposition()
	{
		mLastPosition = mTrans.position;
		
		int offset = GetScrollOffset();
		
		// count is the number of whole lines scrolled since the last recycle. Each line moves
		// maxPerLine rows, or at least one.
		int count = Mathf.Abs(mGrid.positionOffset - offset);

		if (mGrid.positionOffset < offset)
		{
			for (int i=0; i<count; ++i)
			{
				for (int j=0; j<Mathf.Max(1, mGrid.maxPerLine); ++j)
				{
					// Scrolling forward takes the first row, gives it the index after the last
					// row's, and moves it to the end. Rows showing 0 to 12 with the offset rising
					// by one send row 0 to index 13. Past the last entry that row is hidden unless
					// wrapping is allowed.
					int idx = mItems[mItems.Count - 1].Index + 1;
					
					UIRecycleScrollItem item = mItems[0];

					UnityExtensions.SetActive(item, (idx < mMaxSize) || canInfinity);
					item.name = IndexofName(idx);
					item.Index = idx;
									
					mItems.RemoveAt(0);
					mItems.Add(item);
				}
			}
			
			// Reparenting in mItems order makes the transform child order follow the data order,
			// so the grid lays rows out correctly even when it does not sort by name.
			mGrid.transform.DetachChildren();
			foreach  (UIRecycleScrollItem item in mItems)
			{
				item.transform.parent = mGrid.transform;
			}
			mGrid.SetOffset(offset);
		}
		else
		if (mGrid.positionOffset > offset)
		{
			for (int i=0; i<count; ++i)
			{
				for (int j=0; j<Mathf.Max(1, mGrid.maxPerLine); ++j)
				{
					int idx = mItems[0].Index - 1;

					// Scrolling back gives the last row the index before the first row's and moves
					// it to the front. Below index zero without wrapping the step is skipped, so
					// fewer than maxPerLine rows may move.
					if (idx < 0 && !canInfinity) continue;					

					UIRecycleScrollItem item = mItems[mItems.Count - 1];
					UnityExtensions.SetActive(item, true);

					item.name = IndexofName(idx);
					item.Index = idx;
					
					mItems.RemoveAt(mItems.Count - 1);
					mItems.Insert(0, item);
				}
			}
			
			mGrid.transform.DetachChildren();
			foreach  (UIRecycleScrollItem item in mItems)
			{
				item.transform.parent = mGrid.transform;
			}
			mGrid.SetOffset(offset);			
		}
	}
	#endregion
	
	#region Protected
	protected int GetScrollOffset()
	{
		if (mScrollView.canMoveVertically)
		{
			Vector3 delta = mTrans.localPosition - mStartPos;
			// The offset lags two lines behind the scroll distance, which keeps two lines of rows
			// above the visible top before any is recycled. A delta of 750 with cells of 100 gives
			// 7 - 2 = 5. Without wrapping it is clamped to the range 0 to mScrollCount.
			int offset = (int)(delta.y / mGrid.cellHeight) - 2;

			if (!canInfinity)
			{
				offset = Mathf.Max(0, offset);
				offset = Mathf.Min(mScrollCount, offset);
			}
			
			return offset;
		}

		if (mScrollView.canMoveHorizontally)
		{
			// The sign is reversed compared with the vertical case because scrolling forward moves
			// content toward negative x.
			Vector3 delta = mStartPos - mTrans.localPosition;
			int offset = (int)(delta.x / mGrid.cellWidth) - 2;

			if (!canInfinity)
			{
				offset = Mathf.Max(0, offset);
				offset = Mathf.Min(mScrollCount, offset);
			}
			
			return offset;
		}
		
		return 0;
	}
	
	protected int mScrollCount
	{
		get
		{
			if (mGrid.maxPerLine == 0)
				return mMaxSize - mItemSize;
				
			// Gives the largest line offset without wrapping. With 100 entries, 26 rows and 2 per
			// line it gives 74 / 2 + 1 = 38.
			return (mMaxSize - mItemSize) / mGrid.maxPerLine + 1;
		}
	}
	
	private string IndexofName(int n)
	{
		return mItemName + n.ToString(mFormat);
	}
	
	void LateUpdate()
	{
		if (null != verticalScrollBar)
		{
			Vector3 delta = mTrans.localPosition - mStartPos;

			// The value is the scroll distance divided by the distance needed to pass every entry
			// except the visible lines, and Lerp clamps it to 0 to 1. With 750 units, 100 entries,
			// cells of 100 and mCalcSize 13 it gives 750 / 9100, about 0.08. Max(1, ...) keeps the
			// divisor positive for short lists.
			verticalScrollBar.value = Mathf.Lerp(0, 1, delta.y / Mathf.Max(1, mGrid.cellHeight * (mMaxSize - (mCalcSize-4)) ) );
		}
		
		if (null != horizontalScrollBar)
		{
			Vector3 delta = mTrans.localPosition - mStartPos;
			horizontalScrollBar.value = Mathf.Lerp(0, 1, delta.x / Mathf.Max(1, mGrid.cellWidth * (mMaxSize - (mCalcSize-4)) ) );
		}
	}
	#endregion
}
