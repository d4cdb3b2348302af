/*
 * Runs the Intro scene for one frame and checks AdsManager's limits. Two banners can be out at
 * once and a third gives null, only one interstitial can be out at a time, and stopping an ad
 * frees its place.
 */
using GoogleMobileAds.Api;
using Xunit;
using static Player;

public class AdsTests
{
	[Fact]
	public void AdsHandOutEachUnitOnceUntilItIsStopped()
	{
		Start("Intro");
		Wait(0.02f);
		AdsManager ads = AdsManager.Instance;
		AdSize size = new AdSize(320, 50);
		BannerView first = ads.startBanner(size, AdPosition.Top), second = ads.startBanner(size, AdPosition.Bottom);
		Assert.NotNull(second);
		Assert.NotSame(first, second);
		Assert.Null(ads.startBanner(size, AdPosition.Top));
		ads.stopBanner(first);
		Assert.NotNull(ads.startBanner(size, AdPosition.Top));
		InterstitialAd interstitial = ads.startInterstitial();
		Assert.NotNull(interstitial);
		Assert.Null(ads.startInterstitial());
		ads.stopInterstitial(interstitial);
		Assert.NotNull(ads.startInterstitial());
	}
}
