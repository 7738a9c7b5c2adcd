/*
 * Lays out the children of this transform in cells of cellWidth by cellHeight. It fills maxPerLine
 * cells along one axis, then moves to the next line. Line numbering starts at positionOffset
 * instead of zero, so a recycling list can place a few children anywhere in a long range. Before
 * Start, a Reposition call in play mode only sets mReposition; Start then lays out at once. Update
 * handles a pending request and disables the component again until repositionNow re-enables it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Grid-like table that can optionally be made to automatically reposition its children.
/// </summary>

public class UIRecycleGrid : UIWidgetContainer
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public Arrangement 		arrangement 		= Arrangement.Horizontal;
	[Range(1, 10000)] 
	public int 				maxPerLine			= 1;
	public float 			cellWidth 			= 200f;
	public float 			cellHeight 			= 200f;
	public bool				animateSmoothly		= false;
	public bool 			sorted 				= true;
	public bool				hideInactive		= true;

	bool mStarted				= false;
	bool mReposition			= false;

	/// <summary>
	/// Setting this to true marks a layout as pending and re-enables the component, so Update
	/// performs it on the next frame. Setting false does nothing.
	/// </summary>
	public bool repositionNow
	{
		set
		{
			if (value)
			{
				mReposition = true;
				enabled = true;
			}
		}
	}

	public int positionOffset{ get; protected set; }

	public void SetOffset(int value)
	{
		// Only a changed value triggers layout, so repeating the same offset costs nothing.
		bool changed		= positionOffset != value;

		positionOffset	= value;
		if(changed) Reposition();
	}

	/// <summary>
	/// Position the grid's contents when the script starts.
	/// </summary>

	void Start ()
	{
		mStarted = true;
		// The first layout is never animated, so children appear in place instead of springing
		// from wherever they were. The caller's setting is restored afterward.
		bool smooth = animateSmoothly;
		animateSmoothly = false;
		Reposition();
		animateSmoothly = smooth;
		enabled = false;
	}

	/// <summary>
	/// Update the table if it's dirty.
	/// </summary>

	void Update ()
	{
		if (mReposition) Reposition();
		enabled = false;
	}

	public static int SortByName (Transform a, Transform b) { return String.Compare(a.name, b.name); }

	/// <summary>
	/// Recalculate the position of all elements within the table, sorting them alphabetically if necessary.
	/// </summary>

	[ContextMenu("Execute")]
	public void Reposition ()
	{
		if (Application.isPlaying && !mStarted)
		{
			mReposition = true;
			return;
		}

		// Disable the reposition flag
		mReposition = false;

		Transform myTrans = transform;

		int 	idx	= 0;
		// Lines start at positionOffset. With Horizontal arrangement, maxPerLine 3, cellHeight 200
		// and offset 4, the first child lands at (0, -800) and the fourth at (0, -1000).
		int		row	= positionOffset;

		if (sorted)
		{
			List<Transform> list = new List<Transform>();

			for (int i = 0; i < myTrans.childCount; ++i)
			{
				Transform t = myTrans.GetChild(i);

				if (t)
				{
					if (hideInactive == false || NGUITools.GetActive(t.gameObject))
						list.Add(t);
				}
			}
			// Name order is the layout order, so names that share a prefix and are padded to the
			// same number of digits come out in numeric order.
			list.Sort(SortByName);

			for (int i = 0, imax = list.Count; i < imax; ++i)
			{
				Transform t = list[i];
				if (NGUITools.GetActive(t.gameObject) == false && hideInactive)
					continue;

				// Each child keeps its own z, so layout never changes its depth.
				float depth = t.localPosition.z;
				Vector3 pos = (arrangement == Arrangement.Horizontal) ? new Vector3(cellWidth * idx, -cellHeight *  row, depth) :
																		new Vector3(cellWidth * row, -cellHeight * idx, depth);
				if (animateSmoothly && Application.isPlaying)
				{
					// Smooth mode starts a spring toward the cell instead of snapping, so the
					// child reaches its place over the next frames.
					SpringPosition.Begin(t.gameObject, pos, 15f);
				}
				else t.localPosition = pos;

				// If maxPerLine is zero or less, the line never wraps and every child stays on one
				// line.
				if (++idx >= maxPerLine && maxPerLine > 0)
				{
					idx = 0;
					++row;
				}
			}
		}
		else
		{
			// Without sorting, the transform child order decides the layout.
			for (int i=0; i<myTrans.childCount; ++i)
			{
				Transform t = myTrans.GetChild(i);
				if (NGUITools.GetActive(t.gameObject) == false && hideInactive)
					continue;
					
				float depth = t.localPosition.z;
				Vector3 pos = (arrangement == Arrangement.Horizontal) ? new Vector3(cellWidth * idx, -cellHeight * row, depth) :
																		new Vector3(cellWidth * row, -cellHeight * idx, depth);
				
				if (animateSmoothly && Application.isPlaying)
				{
					SpringPosition.Begin(t.gameObject, pos, 15f);
				}
				else t.localPosition = pos;

				// Advance the position
				if (++idx >= maxPerLine && maxPerLine > 0)
				{
					idx = 0;
					++row;
				}
			}
		}

		// Re-center the content if we're using a scroll view
		UIScrollView scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (scrollView != null) scrollView.UpdateScrollbars(true);
	}
}
