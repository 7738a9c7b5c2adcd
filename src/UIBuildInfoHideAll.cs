/*
 * Closes every building menu when its own widget is clicked.
 */
using UnityEngine;

public class UIBuildInfoHideAll : MonoBehaviour
{
	void Start()
	{
		var widget = GetComponent<UIWidget>();
		if (null != widget)
			widget.SetEventOnClick(go => UIBuildInfo.HideAll());
	}
}
