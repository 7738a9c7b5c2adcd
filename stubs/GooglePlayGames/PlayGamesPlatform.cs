// Stand-in for GooglePlayGames.PlayGamesPlatform (Google Play Games plugin 0.9.x). Nobody is ever signed in:
// Authenticate answers false, reports answer false, leaderboard data is not valid, the UIs show nothing.
// Activate makes it Social.Active. Its user is the engine stand-in's signed-out LocalUser.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static readonly PlayGamesPlatform s_Instance = new PlayGamesPlatform();

		readonly ILocalUser m_LocalUser = new LocalUser();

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
				callback(new LeaderboardScoreData());
		}

		public void ShowAchievementsUI()
		{
		}

		public void ShowLeaderboardUI()
		{
		}
	}
}
