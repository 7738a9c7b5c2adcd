// Stand-in for GooglePlayGames.PlayGamesPlatform and PlayGamesLocalUser (Google Play Games plugin 0.9.x). Nobody is
// signed in: Authenticate answers false, reports answer false, leaderboard data is not valid, the UIs show nothing,
// and the saved games answer AuthenticationError. Only a test's own call to TestSignIn signs a player in, for the
// saved games, until SignOut. Activate makes it Social.Active.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static readonly PlayGamesPlatform s_Instance = new PlayGamesPlatform();

		readonly PlayGamesLocalUser m_LocalUser = new PlayGamesLocalUser();

		PlayGamesPlatform()
		{
		}

		public static bool DebugLogEnabled { get; set; }

		public static PlayGamesPlatform Instance { get { return s_Instance; } }

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return m_LocalUser; } }

		public ISavedGameClient SavedGame { get { return new SavedGameClient(m_LocalUser.m_PlayerId); } }

		// For tests only: signs the player in, as if the player had chosen that account.
		public void TestSignIn(string playerId)
		{
			m_LocalUser.m_PlayerId = playerId;
		}

		public void SignOut()
		{
			m_LocalUser.m_PlayerId = null;
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (callback != null)
				callback(false);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (callback != null)
				callback(false);
		}

		public void LoadScores(string leaderboardId, LeaderboardStart start, int rowCount, LeaderboardCollection collection,
			LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
		{
			if (callback != null)
				callback(new LeaderboardScoreData());
		}

		public void ShowAchievementsUI()
		{
		}

		public void ShowLeaderboardUI()
		{
		}
	}

	public class PlayGamesLocalUser : ILocalUser
	{
		internal string m_PlayerId;

		public string userName { get { return ""; } }
		public Texture2D image { get { return null; } }
		public bool authenticated { get { return m_PlayerId != null; } }

		public void Authenticate(Action<bool> callback)
		{
			if (callback != null)
				callback(authenticated);
		}
	}
}
