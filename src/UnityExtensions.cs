using UnityEngine;

/// <summary>
/// The project's helpers over Unity objects.
/// </summary>
public static class UnityExtensions
{
	/// <summary>
	/// Called in static form only (the extension form is NGUIExtensions.SetActive).
	/// </summary>
	public static void SetActive(Component c, bool active)
	{
		NGUIExtensions.SetActive(c, active);
	}

	/// <summary>
	/// Loads the texture at a Resources path into the widget.
	/// </summary>
	public static void SetTextureByPath(this UITexture tex, string resourcesPath)
	{
		if (tex == null || string.IsNullOrEmpty(resourcesPath))
			return;
		tex.mainTexture = Resources.Load(resourcesPath) as Texture2D;
	}
}
