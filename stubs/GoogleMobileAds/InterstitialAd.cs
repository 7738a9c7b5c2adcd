// Stand-in for GoogleMobileAds.Api.InterstitialAd (Google Mobile Ads plugin 3.x). No ad ever loads, so
// IsLoaded answers false and Show does nothing.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
		}

		public bool IsLoaded()
		{
			return false;
		}

		public void Show()
		{
		}

		public void Destroy()
		{
		}
	}
}
