// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms: the default platform is a local one whose
// user is not signed in; Authenticate and reports answer false. Active is settable (the GPGS stand-in sets it).
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		Texture2D image { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface IScore
	{
		long value { get; }
		int rank { get; }
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	internal class LocalUser : ILocalUser
	{
		public string userName { get { return ""; } }
		public Texture2D image { get { return null; } }
		public bool authenticated { get { return false; } }

		/// <summary>
		/// Answers false without signing in, so authenticated stays false; Unity's own local
		/// platform marks its user signed in and answers true.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			if (callback != null)
				callback(false);
		}
	}

	internal class Local : ISocialPlatform
	{
		LocalUser m_User = new LocalUser();

		public ILocalUser localUser { get { return m_User; } }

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

		public void ShowAchievementsUI() { }

		public void ShowLeaderboardUI() { }
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		static ISocialPlatform s_Active;

		public static ISocialPlatform Active
		{
			get
			{
				if (s_Active == null)
					s_Active = new Local();
				return s_Active;
			}
			set { s_Active = value; }
		}

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }

		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }

		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }

		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }

		internal static void Reset() { s_Active = null; }
	}
}
