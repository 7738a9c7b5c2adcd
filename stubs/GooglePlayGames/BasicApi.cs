// Stand-in for GooglePlayGames.BasicApi (Google Play Games plugin 0.9.x): the client configuration and the
// leaderboard request and answer types SDKManager uses. Nobody is signed in, so score data is never valid.
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
		public class Builder
		{
			public Builder EnableSavedGames()
			{
				return this;
			}

			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}

	public enum LeaderboardStart
	{
		PlayerCentered,
	}

	public enum LeaderboardCollection
	{
		Public,
	}

	public enum LeaderboardTimeSpan
	{
		AllTime,
	}

	public class LeaderboardScoreData
	{
		public bool Valid { get { return false; } }
		public IScore[] Scores { get { return new IScore[0]; } }
	}
}
