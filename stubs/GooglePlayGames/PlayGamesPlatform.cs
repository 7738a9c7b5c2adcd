// Stand-in for GooglePlayGames.PlayGamesPlatform (Google Play Games plugin 0.9.x). Nobody is ever signed in:
// Authenticate answers false, reports answer false, leaderboard data is not valid, the UIs show nothing.
// Activate makes it Social.Active.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform s_Instance;

		readonly PlayGamesLocalUser m_LocalUser;

		PlayGamesPlatform()
		{
			m_LocalUser = new PlayGamesLocalUser();
		}

		public static bool DebugLogEnabled { get; set; }

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (s_Instance == null)
					s_Instance = new PlayGamesPlatform();
				return s_Instance;
			}
		}

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			s_Instance = new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return m_LocalUser; } }

		public void SignOut()
		{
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
				callback(new LeaderboardScoreData(leaderboardId));
		}

		public void ShowAchievementsUI()
		{
		}

		public void ShowLeaderboardUI()
		{
		}
	}

	// The signed-out player.
	public class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated { get { return false; } }
		public string userName { get { return string.Empty; } }
		public string id { get { return string.Empty; } }
		public Texture2D image { get { return null; } }

		public void Authenticate(Action<bool> callback)
		{
			if (callback != null)
				callback(false);
		}
	}
}
