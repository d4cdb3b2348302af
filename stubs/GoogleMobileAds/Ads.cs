// Stand-in for the Google Mobile Ads plugin: no network, each ad says on the console what it does.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public AdSize(int width, int height)
		{
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		/// <summary>
		/// LoadAd and Destroy only print a line here, while the plugin requests and frees real ads.
		/// </summary>
		public void LoadAd(AdRequest request) { Console.WriteLine("Banner " + adUnitId + " loaded at " + position); }
		public void Destroy() { Console.WriteLine("Banner " + adUnitId + " destroyed"); }
	}

	public class InterstitialAd
	{
		readonly string adUnitId;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) { Console.WriteLine("Interstitial " + adUnitId + " loaded"); }
		public void Destroy() { Console.WriteLine("Interstitial " + adUnitId + " destroyed"); }
	}
}
