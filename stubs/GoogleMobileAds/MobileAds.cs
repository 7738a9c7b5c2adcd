// Stand-in for GoogleMobileAds.Api.MobileAds and AdRequest (Google Mobile Ads plugin 3.x). Nothing is contacted.
namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId)
		{
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
