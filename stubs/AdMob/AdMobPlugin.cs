// Stand-in for the third-party AdMob plugin component (an ad service, not rebuilt): no network and
// no real ads. It keeps the plain state that a host can read: the banner created with its unit id
// and size, loaded and shown or hidden; an interstitial loaded; how many interstitials were shown.
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
    public enum AdSize { SmartBanner }

    public string bannerId;
    public string interstitialId;
    public AdSize bannerSize;
    public bool bannerCreated;
    public bool bannerLoaded;
    public bool bannerShown;
    public bool interstitialLoaded;
    public int interstitialsShown;

    public void CreateBanner(string adUnitId, AdSize adSize, bool isTop, string interstitialUnitId, bool isTest)
    {
        bannerId = adUnitId;
        bannerSize = adSize;
        interstitialId = interstitialUnitId;
        bannerCreated = true;
    }

    public void RequestAd()
    {
        bannerLoaded = bannerCreated;
    }

    public void ShowBanner()
    {
        bannerShown = bannerCreated;
    }

    public void HideBanner()
    {
        bannerShown = false;
    }

    public void RequestInterstitial()
    {
        interstitialLoaded = interstitialId != null;
    }

    /// <summary>Showing needs a loaded interstitial and uses it up.</summary>
    public void ShowInterstitial()
    {
        if (interstitialLoaded)
        {
            interstitialLoaded = false;
            interstitialsShown++;
        }
    }
}
