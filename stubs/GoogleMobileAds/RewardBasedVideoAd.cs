// Stand-in for GoogleMobileAds.Api.RewardBasedVideoAd, Reward and AdFailedToLoadEventArgs (Google Mobile Ads
// plugin 3.x). No ad ever loads: LoadAd raises OnAdFailedToLoad and IsLoaded answers false. Only a test's own
// call to TestLoad loads one; Show then plays it through: opening, started, rewarded, closed.
using System;

namespace GoogleMobileAds.Api
{
	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class RewardBasedVideoAd
	{
		static readonly RewardBasedVideoAd s_Instance = new RewardBasedVideoAd();

		bool m_Loaded;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		RewardBasedVideoAd()
		{
		}

		public static RewardBasedVideoAd Instance { get { return s_Instance; } }

		public void LoadAd(AdRequest request, string adUnitId)
		{
			if (m_Loaded)
				return;
			if (OnAdFailedToLoad != null)
				OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No fill" });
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
			if (OnAdOpening != null)
				OnAdOpening(this, EventArgs.Empty);
			if (OnAdStarted != null)
				OnAdStarted(this, EventArgs.Empty);
			if (OnAdRewarded != null)
				OnAdRewarded(this, new Reward { Type = "reward", Amount = 1 });
			if (OnAdClosed != null)
				OnAdClosed(this, EventArgs.Empty);
		}

		// For tests only: marks the ad loaded, as if the network had filled the request.
		public void TestLoad()
		{
			m_Loaded = true;
			if (OnAdLoaded != null)
				OnAdLoaded(this, EventArgs.Empty);
		}
	}
}
