using UnityEngine;

/// <summary>
/// Saving and loading the game's data through the saved games of Google Play Games. Both need a
/// signed-in player; without one they ask to sign in, as PopupOption does.
/// </summary>
public static class CloudManager
{
	public static void SaveToCloud()
	{
		if (!SDKManager.GPGS.isLogin)
		{
			PopupMessageBox.Show(STR.POPUP_NEED_GOOGLEPLAY_LOGIN, () => {
				SDKManager.GPGS.Login();
			});
			return;
		}

		// This build has no saved-games client of the sign-in service, so nothing is stored.
		PopupMessageBox.Show(STR.POPUP_SAVE_DATA_FAIL);
	}

	public static void LoadFromCloud()
	{
		if (!SDKManager.GPGS.isLogin)
		{
			PopupMessageBox.Show(STR.POPUP_NEED_GOOGLEPLAY_LOGIN, () => {
				SDKManager.GPGS.Login();
			});
			return;
		}

		PopupMessageBox.Show(STR.POPUP_LOAD_DATA_FAIL);
	}
}
