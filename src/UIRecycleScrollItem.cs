/*
 * Stores which data index a pooled list row currently shows and reports it through a callback so
 * the owner can refill that row. Init sets the index, object name and callback, then fires the
 * callback once. The Index setter fires the callback before storing, and only when the value
 * changes. CallEvent fires it again with the current index.
 */
using System;
using UnityEngine;

public class UIRecycleScrollItem : MonoBehaviour
{
	protected int 		mIndex;
	protected int		mMaxCount;
	
	protected Action< GameObject, int > _EventIndexChanged;
	
	#region Property
	public int Index
	{
		get { return mIndex; }
		// The callback receives the new value while mIndex still holds the old one.
		set { if (mIndex != value && null != _EventIndexChanged) _EventIndexChanged(gameObject, value);  mIndex = value; }		
	}
	#endregion
	
	#region Operation
	public void Init(int index, int maxCount, string itemname, Action< GameObject, int > eve)
	{
		mIndex 	= index;
		mMaxCount = maxCount;
		
		name 	= itemname;
		_EventIndexChanged = eve;

		if (null != _EventIndexChanged) _EventIndexChanged(gameObject, mIndex);
	}
	
	public void CallEvent()
	{
		if (null != _EventIndexChanged) _EventIndexChanged(gameObject, mIndex);
	}
	#endregion
}
