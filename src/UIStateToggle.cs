using UnityEngine;

/// <summary>
/// Shows one child state (by index or by name) and hides the others.
/// </summary>
public class UIStateToggle : MonoBehaviour
{
	public void SetToggleState(int index)
	{
		for (int i = 0; i < transform.childCount; ++i)
		{
			transform.GetChild(i).gameObject.SetActive(i == index);
		}
	}

	public void SetToggleState(string stateName)
	{
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform child = transform.GetChild(i);
			child.gameObject.SetActive(child.name == stateName);
		}
	}
}
