using UnityEngine;

/// <summary>
/// Where PopupManager finds the prefab of a popup that its scene does not hold.
/// </summary>
public class PopupResource : MonoBehaviour
{
	public string m_Folder = "Prefabs/Popup/";

	public string GetAssetPath(string typeFullName)
	{
		if (string.IsNullOrEmpty(typeFullName))
			return string.Empty;
		return m_Folder + typeFullName;
	}
}
