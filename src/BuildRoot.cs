using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The building slots of the camp scene: its BuildArea children, in hierarchy order, are the
/// slots 0, 1, 2... of GameManager.BUILD. Create shows each slot's saved building, and a build
/// update shows that slot's building again.
/// </summary>
public class BuildRoot : MonoBehaviour
{
	protected List<BuildArea> mAreaList = new List<BuildArea>();

	protected List<BuildArea> areaList
	{
		get
		{
			// GarrisonScene counts the areas before Create, so they are gathered on first use.
			if (mAreaList.Count == 0)
			{
				mAreaList.AddRange(GetComponentsInChildren<BuildArea>(true));
			}
			return mAreaList;
		}
	}

	void OnEnable()
	{
		GameManager.BUILD.EventUpdate += EventBuildUpdate;
	}

	void OnDisable()
	{
		GameManager.BUILD.EventUpdate -= EventBuildUpdate;
	}

	public void Create()
	{
		for (int i = 0; i < areaList.Count; ++i)
		{
			areaList[i].SetBuilding(i);
		}
	}

	public BuildArea GetArea(int idx)
	{
		if (idx < 0 || idx >= areaList.Count)
		{
			return null;
		}
		return areaList[idx];
	}

	public int GetCount()
	{
		return areaList.Count;
	}

	void EventBuildUpdate(int idx)
	{
		BuildArea area = GetArea(idx);
		if (area != null)
		{
			area.SetBuilding(idx);
		}
	}
}
