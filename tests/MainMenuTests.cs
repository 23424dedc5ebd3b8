/*
 * Tests MainMenuScript1 and MainMenuScript. The logo swaps between sprite1 and sprite5, and a
 * click shows the button and loading canvas. Six dots then light one by one, and the next level
 * loads while the ad and audio objects survive. Logo registers the levels "Menu" and "Level1",
 * starts at "Menu" and fills the shared dots array, so it runs before any frame.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Kit
{
    GameObject[] dots = new GameObject[6];

    MainMenuScript1 Logo(out GameObject logo)
    {
        Player.Levels.AddRange(new[] { "Menu", "Level1" });
        Player.StartAt("Menu");
        logo = Sprite2D("logo");
        for (int i = 0; i < 6; i++)
        {
            dots[i] = Go("dot" + (i + 1));
        }
        return Script<MainMenuScript1>(logo, m =>
        {
            m.sprite1 = Art("sprite1");
            m.sprite5 = Art("sprite5");
            m.buttonS = Go("button");
            m.loadC = Go("loadingCanvas");
            m.dot1 = dots[0]; m.dot2 = dots[1]; m.dot3 = dots[2];
            m.dot4 = dots[3]; m.dot5 = dots[4]; m.dot6 = dots[5];
        });
    }

    [Fact]
    public void LogoBlinksThenAClickShowsLoadingAndLoadsTheNextLevelKeepingAdsAndMusic()
    {
        MainMenuScript1 menu = Logo(out GameObject logo);
        R(logo).sprite = menu.sprite1;
        AdMobPlugin ads = Ads();
        GameObject audio = Go("AudioLevel");
        GameObject music = Go("music", typeof(AudioSource));
        Script<AudioLevelTesting>(audio, a => a.audioL = music);

        Player.Frame();
        Assert.False(menu.buttonS.activeSelf);
        Assert.False(menu.loadC.activeSelf);
        Assert.All(dots, d => Assert.False(d.activeSelf));
        // The blink is checked on both sides: sprite5 by 2.05 s, then sprite1 again after a
        // further 0.25 s, 2.3 s in total.
        Player.Run(2.05f);
        Assert.Same(menu.sprite5, R(logo).sprite);
        Player.Run(0.25f);
        Assert.Same(menu.sprite1, R(logo).sprite);

        Player.Click(logo);
        Assert.True(menu.buttonS.activeSelf);
        Assert.True(menu.loadC.activeSelf);
        Player.Run(0.55f);
        Assert.True(dots[0].activeSelf);
        Assert.False(dots[1].activeSelf);
        // After 0.55 + 0.9 = 1.45 s the fourth dot is on yet the level is still "Menu"; the load
        // must land within the next 0.5 s, by 1.95 s.
        Player.Run(0.9f);
        Assert.True(dots[3].activeSelf);
        Assert.Equal("Menu", Application.loadedLevelName);
        Player.Run(0.5f);

        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.Equal(1, Application.loadedLevel);
        // The logo went with the old level, while AdMobControl and AudioLevel were kept and the
        // banner still counts as created.
        Assert.False(logo);
        Assert.NotNull(GameObject.Find("AdMobControl"));
        Assert.NotNull(GameObject.Find("AudioLevel"));
        Assert.True(ads.bannerCreated);
        NoErrors();
    }

    [Fact]
    public void DotsComeOnOneByOneAndGoOffTogether()
    {
        MainMenuScript1 menu = Logo(out GameObject logo);
        Player.Frame();
        // WaitForSecond2 is started by hand, without a click, to time the dots alone: the first is
        // on at once, all six by 1.35 s, and all off again 0.6 s later.
        menu.StartCoroutine(menu.WaitForSecond2());
        Assert.True(dots[0].activeSelf);
        Assert.False(dots[1].activeSelf);
        Player.Run(1.35f);
        Assert.All(dots, d => Assert.True(d.activeSelf));
        Player.Run(0.6f);
        Assert.All(dots, d => Assert.False(d.activeSelf));
        NoErrors();
    }

    [Fact]
    public void MainMenuScriptLoadsTheNextLevelAtOnce()
    {
        Player.Levels.AddRange(new[] { "Menu", "Level1" });
        Player.StartAt("Menu");
        GameObject play = Sprite2D("play");
        play.AddComponent<MainMenuScript>();
        Player.Click(play);
        Player.Frame();
        Assert.Equal("Level1", Application.loadedLevelName);
        NoErrors();
    }
}
