using System;
using UnityEngine;

/// <summary>
/// The project's helpers over NGUI widgets.
/// </summary>
public static class NGUIExtensions
{
	/// <summary>
	/// Sets the click handler of the widget's object (replacing the last one). It goes through
	/// UIEventListener, so an OnClick message (UICamera.Notify) reaches it too.
	/// </summary>
	public static void SetEventOnClick(this Component c, Action<GameObject> callback)
	{
		if (c == null)
			return;
		UIEventListener.Get(c.gameObject).onClick = (go) => callback(go);
	}

	public static void SetActive(this Component c, bool active)
	{
		if (c == null)
			return;
		c.gameObject.SetActive(active);
	}

	/// <summary>
	/// Centers the child at index (the last past the end) by moving this object so the child sits at its origin.
	/// activeOnly counts only the active children.
	/// </summary>
	public static void CenterOn(this UICenterOnChild center, int index, bool activeOnly = false)
	{
		Transform child = GetPage(center.transform, index, activeOnly);
		if (child == null)
			return;
		center.transform.localPosition = -child.localPosition;
	}

	/// <summary>
	/// The index of the child nearest the center now.
	/// </summary>
	public static int Centered(this UICenterOnChild center, bool activeOnly)
	{
		Transform t = center.transform;
		int result = 0;
		int page = 0;
		float best = float.MaxValue;
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			if (activeOnly && !child.gameObject.activeSelf)
				continue;
			float dist = (child.localPosition + t.localPosition).sqrMagnitude;
			if (dist < best)
			{
				best = dist;
				result = page;
			}
			++page;
		}
		return result;
	}

	static Transform GetPage(Transform t, int index, bool activeOnly)
	{
		Transform last = null;
		int page = 0;
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			if (activeOnly && !child.gameObject.activeSelf)
				continue;
			last = child;
			if (page == index)
				return child;
			++page;
		}
		return last;
	}
}
