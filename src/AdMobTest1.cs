/*
 * Drives an AdMobPlugin on the same GameObject, which survives scene loads. Start creates a smart
 * banner, requests a banner ad, hides the banner and requests an interstitial. The public methods
 * show the banner or the interstitial.
 */
using UnityEngine;

public class AdMobTest1 : MonoBehaviour
{
    private const string AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";
    private const string INTERSTITIAL_ID = "ca-app-pub-0000000000000000/0000000001";
    private AdMobPlugin admob;

    public bool hidden = true;

    void Awake()
    {
        DontDestroyOnLoad(this);
    }

    void Start()
    {
        admob = GetComponent<AdMobPlugin>();
        admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.SmartBanner, false, INTERSTITIAL_ID, false);
        admob.RequestAd();
        admob.HideBanner();
        admob.RequestInterstitial();
    }

    private void Update()
    {
        // Runs InterR every frame, so an interstitial request and a log line go out on each frame.
        InterR();
    }

    public void BannerS()
    {
        admob.ShowBanner();
        hidden = false;
    }

    public void InterS()
    {
        admob.ShowInterstitial();
    }

    public void InterR()
    {
        admob.RequestInterstitial();
        Debug.Log("Interstitial Reqt");
    }
}
