/*
 * Checks the ad scripts. At the first frame the control loads a SmartBanner that stays hidden and
 * loads an interstitial. It stays the same component across a level load and shows the banner and
 * interstitials on request, while TestBan and TestInt each show their ad only after a delay.
 */
using UnityEngine;
using Xunit;

public class AdsTests : Kit
{
    [Fact]
    public void AdControlKeepsAHiddenBannerAndShowsInterstitialsAcrossLevelLoads()
    {
        Player.Levels.AddRange(new[] { "Menu", "Level1" });
        AdMobPlugin ads = Ads();
        AdMobTest1 control = ads.GetComponent<AdMobTest1>();
        Player.Frame();
        Assert.True(ads.bannerCreated);
        Assert.Equal(AdMobPlugin.AdSize.SmartBanner, ads.bannerSize);
        Assert.Equal("ca-app-pub-0000000000000000/0000000000", ads.bannerId);
        Assert.Equal("ca-app-pub-0000000000000000/0000000001", ads.interstitialId);
        Assert.True(ads.bannerLoaded);
        Assert.False(ads.bannerShown);
        Assert.True(ads.interstitialLoaded);

        Application.LoadLevel("Level1");
        Player.Frame();
        // Assert.Same, not Equal: the component found after the load must be the very instance
        // from before it.
        Assert.Same(control, GameObject.Find("AdMobControl").GetComponent<AdMobTest1>());

        control.BannerS();
        Assert.True(ads.bannerShown);
        Assert.False(control.hidden);
        control.InterS();
        Assert.Equal(1, ads.interstitialsShown);
        // A used interstitial is not shown twice; the next frame's request loads another.
        control.InterS();
        Assert.Equal(1, ads.interstitialsShown);
        Player.Frame();
        control.InterS();
        Assert.Equal(2, ads.interstitialsShown);
        NoErrors();
    }

    [Fact]
    public void TestBanAndTestIntShowAdsAfterTheirDelays()
    {
        AdMobPlugin ads = Ads();
        Player.Frame();
        Go("banner").AddComponent<TestBan>();
        Go("interstitial").AddComponent<TestInt>();
        Player.Frame();
        // The interstitial shows between 0.25 s and 0.35 s after the frame that starts the
        // scripts, and the banner only later, between 0.35 s and 0.55 s.
        Player.Run(0.25f);
        Assert.Equal(0, ads.interstitialsShown);
        Player.Run(0.1f);
        Assert.Equal(1, ads.interstitialsShown);
        Assert.True(ads.interstitialLoaded);
        Assert.False(ads.bannerShown);
        Player.Run(0.2f);
        Assert.True(ads.bannerShown);
        NoErrors();
    }
}
