// Stand-in for GooglePlayGames.BasicApi.SavedGame (Google Play Games plugin 0.9.x): the saved-games client and the
// types CloudManager uses. A saved game is a file under PROGRAM_DATA, in a folder of the signed-in player; nobody is
// signed in (only a test's own PlayGamesPlatform.Instance.TestSignIn), so every call answers AuthenticationError.
using System;
using System.IO;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
		ReadCacheOrNetwork,
	}
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SavedGameRequestStatus
	{
		Success = 1,
		AuthenticationError = -3,
	}

	public enum ConflictResolutionStrategy
	{
		UseMostRecentlySaved,
	}

	public interface ISavedGameMetadata
	{
	}

	public struct SavedGameMetadataUpdate
	{
		public class Builder
		{
			public SavedGameMetadataUpdate Build()
			{
				return new SavedGameMetadataUpdate();
			}
		}
	}

	public interface ISavedGameClient
	{
		void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

		void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);

		void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
	}

	/// <summary>The saved games of one signed-in player (null: nobody), as files in PROGRAM_DATA/SavedGames/player.</summary>
	internal class SavedGameClient : ISavedGameClient
	{
		class Metadata : ISavedGameMetadata
		{
			public string m_Path;
		}

		readonly string m_PlayerId;

		public SavedGameClient(string playerId)
		{
			m_PlayerId = playerId;
		}

		public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			if (m_PlayerId == null)
			{
				callback(SavedGameRequestStatus.AuthenticationError, null);
				return;
			}
			string path = Path.Combine(Application.persistentDataPath, "SavedGames", m_PlayerId, filename);
			callback(SavedGameRequestStatus.Success, new Metadata { m_Path = path });
		}

		// A saved game opened for the first time holds no data.
		public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
		{
			string path = ((Metadata)metadata).m_Path;
			completedCallback(SavedGameRequestStatus.Success, File.Exists(path) ? File.ReadAllBytes(path) : new byte[0]);
		}

		public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			string path = ((Metadata)metadata).m_Path;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, updatedBinaryData);
			callback(SavedGameRequestStatus.Success, metadata);
		}
	}
}
