using UnityEngine;

/// <summary>
/// One building slot of the camp. It holds the model of the slot's building, and trUINamePoint
/// marks where GarrisonScene puts the slot's label.
/// </summary>
public class BuildArea : MonoBehaviour
{
	public Transform trUINamePoint;

	protected GameObject mBuilding;

	/// <summary>
	/// Shows the building saved in slot idx (Data_Build m_Resource of its type and level) while it
	/// is under construction or complete; an empty or locked slot shows none.
	/// </summary>
	public void SetBuilding(int idx)
	{
		if (mBuilding != null)
		{
			Destroy(mBuilding);
			mBuilding = null;
		}

		eBUILD_STATE state = GameManager.BUILD.GetState(idx);
		if (state != eBUILD_STATE.CONSTRUCT && state != eBUILD_STATE.COMPLETE)
		{
			return;
		}

		Data_BuildRow row = GameManager.BUILD.GetRow(idx);
		if (row == null || string.IsNullOrEmpty(row.m_Resource))
		{
			return;
		}

		Object res = Resources.Load(row.m_Resource);
		if (res == null)
		{
			return;
		}

		mBuilding = (GameObject)Instantiate(res, transform.position, transform.rotation);
		mBuilding.transform.parent = transform;
	}
}
