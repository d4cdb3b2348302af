/*
 * Hands out Google Mobile Ads banners and interstitials, using each ad unit ID for one ad at a time. The
 * generic Singleton base stores the last awakened component as Instance and keeps it alive across
 * scene loads. AdsManager seeds its dictionaries with unit IDs mapped to null. Each start call
 * claims the first unclaimed ID, then creates, loads and stores an ad for it; each stop call frees it.
 */
using GoogleMobileAds.Api;
using System.Collections.Generic;
using UnityEngine;

using System.Linq;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get { return instance; }
    }

    public virtual void Awake()
    {
        // Each Awake overwrites instance, so a later copy of the component replaces the earlier
        // one as Instance.
        instance = this as T;
        DontDestroyOnLoad(this);
    }

}
public class AdsManager : Singleton<AdsManager> {

    Dictionary<string, BannerView> banner = new Dictionary<string, BannerView>();
    Dictionary<string, InterstitialAd> interstitial = new Dictionary<string, InterstitialAd>();
    public override void Awake()
    {
        base.Awake();
        banner.Add("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID_1", null);
        banner.Add("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID_2", null);
        interstitial.Add("ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID", null);
    }

    public InterstitialAd startInterstitial()
    {
        if (interstitial.Any(e=> e.Value == null))
        {
            string unitId = interstitial.First(e => e.Value == null).Key;
            InterstitialAd ad = new InterstitialAd(unitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            interstitial[unitId] = ad;
            return ad;

        }
        return null;
    }
    public BannerView startBanner(AdSize size, AdPosition position)
    {
        if (banner.Any(e => e.Value == null))
        {
            string unitId = banner.First(e => e.Value == null).Key;
            BannerView ad = new BannerView(unitId, size, position);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            banner[unitId] = ad;
            return ad;

        }
        return null;
    }

    public void stopInterstitial(InterstitialAd ad)
    {
        ad.Destroy();
        interstitial[interstitial.First(e => e.Value == ad).Key] = null;
    }
    public void stopBanner(BannerView ad)
    {
        ad.Destroy();
        banner[banner.First(e => e.Value == ad).Key] = null;
    }



}
