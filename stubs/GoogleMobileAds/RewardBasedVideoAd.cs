// Stand-in for GoogleMobileAds.Api.RewardBasedVideoAd and Reward (Google Mobile Ads plugin 3.x). No ad ever loads:
// LoadAd does nothing and IsLoaded answers false. Only a test's own call to TestLoad loads one; Show then plays it
// through: rewarded, closed.
using System;

namespace GoogleMobileAds.Api
{
	public class Reward : EventArgs
	{
	}

	public class RewardBasedVideoAd
	{
		static readonly RewardBasedVideoAd s_Instance = new RewardBasedVideoAd();

		bool m_Loaded;

		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		RewardBasedVideoAd()
		{
		}

		public static RewardBasedVideoAd Instance { get { return s_Instance; } }

		public void LoadAd(AdRequest request, string adUnitId)
		{
		}

		public bool IsLoaded()
		{
			return m_Loaded;
		}

		public void Show()
		{
			if (!m_Loaded)
				return;
			m_Loaded = false;
			if (OnAdRewarded != null)
				OnAdRewarded(this, new Reward());
			if (OnAdClosed != null)
				OnAdClosed(this, EventArgs.Empty);
		}

		// For tests only: marks the ad loaded, as if the network had filled the request.
		public void TestLoad()
		{
			m_Loaded = true;
		}
	}
}
