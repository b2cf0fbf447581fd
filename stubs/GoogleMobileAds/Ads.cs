// Stand-in for the ad service's client (GoogleMobileAds.Api): an ad service is not rebuilt. Nothing is fetched;
// a banner keeps whether it is shown and prints it.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public static class MobileAds
	{
		public static void Initialize(string appId) { }
	}

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

		public void LoadAd(AdRequest request) { }

		public void Show()
		{
			Console.WriteLine("Banner: shown");
		}

		public void Hide()
		{
			Console.WriteLine("Banner: hidden");
		}
	}
}
