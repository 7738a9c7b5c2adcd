/*
 * Copies the player's progress to and from one Google Play Games saved game as UTF-8 JSON text.
 * SaveToCloud takes a snapshot with GetSaveData and commits it. LoadFromCloud reads the bytes,
 * parses them and writes them back with SetSaveData. Both go through Open, which passes null on
 * any failed open, so the callbacks need only a null check. Every outcome ends in one
 * PopupMessageBox, and the work after the open runs in service callbacks that may come after the
 * public call has returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using LC.MiniJSON;

/// <summary>
/// Saving and loading the game's data through the saved games of Google Play Games. PopupOption
/// calls these only for a signed-in player, after asking to sign in otherwise. The data is one
/// JSON object of the EncryptedPlayerPrefs values that GameManager keeps, named by their keys.
/// </summary>
public static class CloudManager
{
	/// <summary>
	/// Saving and loading both open this one slot name, so each save replaces the previous one.
	/// </summary>
	const string SAVE_NAME = "save";

	public static void SaveToCloud()
	{
		// The snapshot is taken here, before the service answers, so changes made while the slot
		// is opening are not in the upload.
		byte[] bytes = Encoding.UTF8.GetBytes(Json.Serialize(GetSaveData()));
		Open((game) => {
			if (game == null)
			{
				PopupMessageBox.Show(STR.POPUP_SAVE_DATA_FAIL);
				return;
			}
			// A metadata update built with nothing set leaves the saved game's metadata as it is;
			// only the bytes are replaced.
			PlayGamesPlatform.Instance.SavedGame.CommitUpdate(game, new SavedGameMetadataUpdate.Builder().Build(), bytes, (status, saved) => {
				// Any status other than Success counts as a failure.
				PopupMessageBox.Show(status == SavedGameRequestStatus.Success ? STR.POPUP_SAVE_DATA_SUCCESS : STR.POPUP_SAVE_DATA_FAIL);
			});
		});
	}

	/// <summary>
	/// A saved game that holds no data (nothing was saved yet) fails and changes nothing.
	/// </summary>
	public static void LoadFromCloud()
	{
		Open((game) => {
			if (game == null)
			{
				PopupMessageBox.Show(STR.POPUP_LOAD_DATA_FAIL);
				return;
			}
			PlayGamesPlatform.Instance.SavedGame.ReadBinaryData(game, (status, bytes) => {
				Dictionary<string, object> data = null;
				// data stays null unless the read succeeds and jsonDeserialize gives a map; both
				// null cases show the failure popup and change nothing.
				if (status == SavedGameRequestStatus.Success)
				{
					data = Encoding.UTF8.GetString(bytes).jsonDeserialize();
				}
				if (data == null)
				{
					PopupMessageBox.Show(STR.POPUP_LOAD_DATA_FAIL);
					return;
				}
				// SetSaveData reads every key that GetSaveData writes, so the saved text must come
				// from the same layout of tables and enums.
				SetSaveData(data);
				PopupMessageBox.Show(STR.POPUP_LOAD_DATA_SUCCESS);
			});
		});
	}

	/// <summary>
	/// Opens the saved game and hands it on, or null when the service fails.
	/// </summary>
	static void Open(Action<ISavedGameMetadata> opened)
	{
		// ReadCacheOrNetwork may answer from the local cache. UseMostRecentlySaved settles a
		// conflict between copies by keeping the newest one, so the callback gets a single game.
		PlayGamesPlatform.Instance.SavedGame.OpenWithAutomaticConflictResolution(SAVE_NAME, DataSource.ReadCacheOrNetwork,
			ConflictResolutionStrategy.UseMostRecentlySaved, (status, game) => {
				opened(status == SavedGameRequestStatus.Success ? game : null);
			});
	}

	/// <summary>
	/// Keys are a prefix plus an index. Building slot 2 gives BUILD_TYPE_2, BUILD_STATE_2,
	/// BUILD_LEVEL_2 and BUILD_WAVE_2, and hero H1 on stage 101 gives STAGE_STATE_H1_101.
	/// </summary>
	static Dictionary<string, object> GetSaveData()
	{
		var data = new Dictionary<string, object>();
		foreach (eITEM_INDEX idx in Enum.GetValues(typeof(eITEM_INDEX)))
		{
			// The enum is joined by its member name, so the key is TOTAL_MAT_ plus that name;
			// renaming a member leaves its saved value under a key nothing reads.
			data["TOTAL_MAT_" + idx] = GameManager.GetMaterial(idx);
		}
		data["ACCOUNT_LEVEL"] = GameManager.ACCOUNT.accountLevel;
		data["ACCOUNT_EXP"] = GameManager.ACCOUNT.accountExp;
		data["ACCOUNT_LV_VALUE"] = GameManager.ACCOUNT.AccountRewradData;
		for (int i = 0; i < GameManager.BUILD.MAX_BUILD; ++i)
		{
			// Enum states are stored as int so the JSON holds numbers; SetSaveData casts them
			// back.
			data["BUILD_TYPE_" + i] = (int)GameManager.BUILD.GetType(i);
			data["BUILD_STATE_" + i] = (int)GameManager.BUILD.GetState(i);
			data["BUILD_LEVEL_" + i] = GameManager.BUILD.GetLevel(i);
			data["BUILD_WAVE_" + i] = GameManager.BUILD.GetWave(i);
		}
		// Stage and hero keys follow the table rows loaded at save time, and loading walks the
		// tables as they are at load time.
		foreach (Data_Stage_InfoRow stage in TableManager._DATA_STAGE_INFO.m_Data.Values)
		{
			int id = stage.m_UniqueIndex;
			data["STAGE_STATE_" + id] = (int)GameManager.STAGE.GetStageState(id);
			data["STAGE_SCORE_" + id] = GameManager.STAGE.GetStageScore(id);
			foreach (Data_ChaRow hero in TableManager._DATA_CHA.m_Data.Values)
			{
				data["STAGE_STATE_" + hero.m_UniqueIndex + "_" + id] = (int)GameManager.STAGE.GetStageState(id, hero.m_UniqueIndex);
			}
		}
		foreach (Data_ChaRow hero in TableManager._DATA_CHA.m_Data.Values)
		{
			string id = hero.m_UniqueIndex;
			data["CHARACTER_LEVEL_" + id] = GameManager.CHARACTER.GetCharacterLevel(id);
			data["CHARACTER_EXP_" + id] = GameManager.CHARACTER.GetCharacterExp(id);
			data["CHARACTER_STATE_" + id] = (int)GameManager.CHARACTER.GetCharacterState(id);
			foreach (ePART_TYPE part in Enum.GetValues(typeof(ePART_TYPE)))
			{
				// Item data is copied as the string EncryptedPlayerPrefs gives for the key, and
				// stored under that same key.
				string key = DataItem.MakeItemSaveKey(id, part);
				data[key] = EncryptedPlayerPrefs.GetString(key);
			}
		}
		data["UPGRADE_POINT"] = GameManager.CHARACTER.upgradeSerialize;
		// The energy time is stored as its tick count, a long, and comes back through
		// Convert.ToInt64 and new DateTime.
		data["SYSTEM_ENERGY"] = GameManager.energyTime.Ticks;
		return data;
	}

	/// <summary>
	/// Puts back each value of GetSaveData through GameManager, and tells the garrison of each
	/// building slot as a change of a building does.
	/// </summary>
	static void SetSaveData(Dictionary<string, object> data)
	{
		foreach (eITEM_INDEX idx in Enum.GetValues(typeof(eITEM_INDEX)))
		{
			GameManager.SetMaterial(idx, data.GetInt("TOTAL_MAT_" + idx));
		}
		GameManager.ACCOUNT.accountLevel = data.GetInt("ACCOUNT_LEVEL");
		GameManager.ACCOUNT.accountExp = data.GetInt("ACCOUNT_EXP");
		// The cast needs the stored value to be a string, and the same holds for the item keys and
		// UPGRADE_POINT below.
		GameManager.ACCOUNT.AccountRewradData = (string)data["ACCOUNT_LV_VALUE"];
		for (int i = 0; i < GameManager.BUILD.MAX_BUILD; ++i)
		{
			GameManager.BUILD.SetType(i, (eBUILD_TYPE)data.GetInt("BUILD_TYPE_" + i));
			GameManager.BUILD.SetState(i, (eBUILD_STATE)data.GetInt("BUILD_STATE_" + i));
			GameManager.BUILD.SetLevel(i, data.GetInt("BUILD_LEVEL_" + i));
			GameManager.BUILD.SetWave(i, data.GetInt("BUILD_WAVE_" + i));
			// This is raised after all four setters, so a listener sees the slot's whole new
			// state.
			if (GameManager.BUILD.EventUpdate != null) GameManager.BUILD.EventUpdate(i);
		}
		foreach (Data_Stage_InfoRow stage in TableManager._DATA_STAGE_INFO.m_Data.Values)
		{
			int id = stage.m_UniqueIndex;
			GameManager.STAGE.SetStageState(id, (eSTAGE_STATE)data.GetInt("STAGE_STATE_" + id));
			GameManager.STAGE.SetStageScore(id, data.GetInt("STAGE_SCORE_" + id));
			foreach (Data_ChaRow hero in TableManager._DATA_CHA.m_Data.Values)
			{
				GameManager.STAGE.SetStageState(id, hero.m_UniqueIndex, (eSTAGE_STATE)data.GetInt("STAGE_STATE_" + hero.m_UniqueIndex + "_" + id));
			}
		}
		foreach (Data_ChaRow hero in TableManager._DATA_CHA.m_Data.Values)
		{
			string id = hero.m_UniqueIndex;
			GameManager.CHARACTER.SetCharacterLevel(id, data.GetInt("CHARACTER_LEVEL_" + id));
			GameManager.CHARACTER.SetCharacterExp(id, data.GetInt("CHARACTER_EXP_" + id));
			GameManager.CHARACTER.SetCharacterState(id, (eCHARACTER_STATE)data.GetInt("CHARACTER_STATE_" + id));
			foreach (ePART_TYPE part in Enum.GetValues(typeof(ePART_TYPE)))
			{
				string key = DataItem.MakeItemSaveKey(id, part);
				EncryptedPlayerPrefs.SetString(key, (string)data[key]);
			}
		}
		GameManager.CHARACTER.upgradeSerialize = (string)data["UPGRADE_POINT"];
		GameManager.energyTime = new DateTime(Convert.ToInt64(data["SYSTEM_ENERGY"]));
	}
}
