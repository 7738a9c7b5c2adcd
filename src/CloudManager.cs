using UnityEngine;

/// <summary>
/// Saving and loading the game's data through the saved games of Google Play Games. PopupOption
/// calls these only for a signed-in player, after asking to sign in otherwise.
/// </summary>
public static class CloudManager
{
	// This build has no saved-games client of the sign-in service, so nothing is stored or loaded.
	public static void SaveToCloud()
	{
		PopupMessageBox.Show(STR.POPUP_SAVE_DATA_FAIL);
	}

	public static void LoadFromCloud()
	{
		PopupMessageBox.Show(STR.POPUP_LOAD_DATA_FAIL);
	}
}
