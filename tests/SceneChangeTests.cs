/*
 * Tests the scripts that change levels: ChoosePatient with OnObjectEnter, four patient scripts,
 * four return buttons, BackToTheFuture with AudioLevelReturn, and the Escape handlers. Each test
 * registers its levels in Player.Levels and picks a start level. Player.Builders supplies the
 * objects a level gets when it loads. Ads returns the AdMobPlugin whose interstitialsShown counts
 * ads, read after runs of set length. ChoiceScreen and Music build shared scene pieces and keep
 * them in fields for the asserts.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneChangeTests : Kit
{
    GameObject[] dots = new GameObject[6];
    GameObject[] others;
    GameObject pointer, home, loadingB, loading, buttonS;
    Canvas prep;

    /// <summary>The choice screen around one patient (its script of the given type), the other
    /// three patients in its china/lilbitch/fatboi slots.</summary>
    GameObject ChoiceScreen(System.Type type)
    {
        home = Sprite2D("Home");
        pointer = Go("ponterR");
        prep = Go("prepCanvas", typeof(Canvas)).GetComponent<Canvas>();
        loadingB = Go("loadingB");
        loading = Go("loading");
        buttonS = Go("buttonS");
        for (int i = 0; i < 6; i++)
        {
            dots[i] = Go("dot" + (i + 1));
        }
        others = new[] { Sprite3D("patient2"), Sprite3D("patient3"), Sprite3D("patient4") };
        // Fields are set by reflection from this dictionary, so every patient type must declare
        // each key as a public field, or GetField returns null and the call throws.
        var fields = new Dictionary<string, object>
        {
            ["prepCanvas"] = prep, ["ponterR"] = pointer, ["loadingB"] = loadingB, ["loading"] = loading,
            ["buttonS"] = buttonS, ["china"] = others[0], ["lilbitch"] = others[1], ["fatboi"] = others[2],
        };
        for (int i = 0; i < 6; i++)
        {
            fields["dot" + (i + 1)] = dots[i];
        }
        GameObject patient = Sprite3D(type.Name);
        // The patient stays inactive while its script is added and filled, then is activated, so
        // the script's Awake, which Unity defers until activation, sees every field set.
        patient.SetActive(false);
        Component script = patient.AddComponent(type);
        foreach (var f in fields)
        {
            type.GetField(f.Key).SetValue(script, f.Value);
        }
        patient.SetActive(true);
        return patient;
    }

    [Fact]
    public void ChoosePatientClickLoadsLevel1WhereThePointerOverTheNoseLoadsNose1()
    {
        Player.Levels.AddRange(new[] { "Menu", "Level1", "Nose1" });
        Player.StartAt("Menu");
        GameObject nose = null;
        // The nose object is made only when Level1 loads, so the local stays null until then and
        // MouseEnter must come after that load.
        Player.Builders["Level1"] = () => (nose = Sprite2D("nose")).AddComponent<OnObjectEnter>();
        GameObject choose = Sprite2D("choose");
        choose.AddComponent<ChoosePatient>();
        Player.Frame();
        Player.Click(choose);
        Player.Frame();
        Assert.Equal("Level1", Application.loadedLevelName);
        Player.Frame();
        Player.MouseEnter(nose);
        Player.Frame();
        Assert.Equal("Nose1", Application.loadedLevelName);
        NoErrors();
    }

    [Theory]
    [InlineData(typeof(ChinaLoad), "TOKYOGHOUL")]
    [InlineData(typeof(FatBoiLoad), "FATBOII")]
    [InlineData(typeof(LilBIATCH), "LilBIATCH")]
    [InlineData(typeof(MalaMuCharacter), "MalaMu1")]
    public void APatientClickShowsLoadingAnAdAt05sAndLoadsItsLevelAt1sOnce(System.Type type, string level)
    {
        Player.Levels.AddRange(new[] { "Level1", level });
        Player.StartAt("Level1");
        AdMobPlugin ads = Ads();
        GameObject patient = ChoiceScreen(type);
        Player.Frame();
        Assert.False(prep.enabled);
        Assert.All(dots, d => Assert.False(d.activeSelf));
        Assert.False(loading.activeSelf);
        Assert.False(buttonS.activeSelf);

        Player.Click(patient);
        // Clicked twice so the test can show the level load and the ad still happen once.
        Player.Click(patient);
        Assert.True(prep.enabled);
        Assert.True(loadingB.activeSelf);
        Assert.True(loading.activeSelf);
        Assert.True(buttonS.activeSelf);
        Assert.False(pointer.activeSelf);
        Assert.All(others, o => Assert.False(o.activeSelf));
        Assert.False(home.GetComponent<BoxCollider2D>().enabled);
        Assert.False(patient.GetComponent<BoxCollider>().enabled);
        // Timeline: the ad and first dot by 0.55 s, the second dot by 0.95 s while still in
        // Level1, and the patient's level by 1.05 s.
        Player.Run(0.55f);
        Assert.Equal(1, ads.interstitialsShown);
        Assert.True(dots[0].activeSelf);
        Assert.False(dots[1].activeSelf);
        Player.Run(0.4f);
        Assert.True(dots[1].activeSelf);
        Assert.Equal("Level1", Application.loadedLevelName);
        Player.Run(0.1f);

        Assert.Equal(level, Application.loadedLevelName);
        // The patient object is gone with the old level, and one more second adds no second ad.
        Assert.False(patient);
        Player.Run(1);
        Assert.Equal(1, ads.interstitialsShown);
        NoErrors();
    }

    [Theory]
    [InlineData(typeof(BACK2TOKYO), "TOKYOGHOUL")]
    [InlineData(typeof(TURNDOWNFORWHAT), "LilBIATCH")]
    [InlineData(typeof(FATBOIRETURNS), "FATBOII")]
    [InlineData(typeof(ReturnToDALEVELBOI), "MalaMu1")]
    public void AReturnButtonClickLoadsItsLevel(System.Type type, string level)
    {
        Player.Levels.AddRange(new[] { "Level1", level });
        Player.StartAt("Level1");
        AdMobPlugin ads = Ads();
        GameObject button = Sprite2D(type.Name);
        button.AddComponent(type);
        Player.Frame();
        Player.Click(button);
        Player.Frame();
        Assert.Equal(level, Application.loadedLevelName);
        Assert.False(button);
        Player.Run(0.6f);
        // ReturnToDALEVELBOI loads its level without an ad; the other three show one within 0.6 s.
        Assert.Equal(type == typeof(ReturnToDALEVELBOI) ? 0 : 1, ads.interstitialsShown);
        NoErrors();
    }

    GameObject Music(out AudioSource source)
    {
        GameObject audio = Go("AudioLevel");
        // The music is a child of AudioLevel, so hiding AudioLevel also takes it out of the
        // hierarchy.
        GameObject music = Child(audio, "music", typeof(AudioSource));
        Script<AudioLevelTesting>(audio, a => a.audioL = music);
        source = music.GetComponent<AudioSource>();
        return audio;
    }

    [Fact]
    public void NextArrowReturnsToLevel1WithMusicOnAudioLevelShownAgainAndAnAd()
    {
        Player.Levels.AddRange(new[] { "Level1", "TOKYOGHOUL" });
        Player.StartAt("TOKYOGHOUL");
        // Level1 gets an AudioLevelReturn on load, expected to hide AudioLevel for one frame and
        // show it again on the next.
        Player.Builders["Level1"] = () => Go("audioReturn").AddComponent<AudioLevelReturn>();
        AdMobPlugin ads = Ads();
        GameObject audio = Music(out AudioSource music);
        GameObject arrow = Sprite2D("next-arrow");
        BackToTheFuture back = arrow.AddComponent<BackToTheFuture>();
        Player.Frame();
        Assert.False(music.enabled);

        Player.Click(arrow);
        Assert.True(back.levelBack);
        Assert.True(music.enabled);
        Player.Frame();
        Assert.Equal("Level1", Application.loadedLevelName);
        // The arrow still exists after the load, so its levelBack stays available in Level1.
        Assert.True(arrow);
        Assert.False(audio.activeSelf);
        Player.Frame();
        Assert.True(audio.activeSelf);
        Player.Run(0.5f);
        Assert.Equal(1, ads.interstitialsShown);
        NoErrors();
    }

    [Fact]
    public void AudioLevelStaysHiddenWhileNextArrowReportsNoReturnAndTheArrowTurnsTheMusicOn()
    {
        Player.Levels.Add("Level1");
        AdMobPlugin ads = Ads();
        GameObject audio = Music(out AudioSource music);
        GameObject arrow = Sprite2D("next-arrow");
        arrow.AddComponent<BackToTheFuture>();
        Go("audioReturn").AddComponent<AudioLevelReturn>();
        // Without a click levelBack stays false, and AudioLevel stays hidden for half a second.
        Player.Run(0.5f);
        Assert.False(audio.activeSelf);

        Player.Click(arrow);
        Assert.True(music.enabled);
        Player.Frame();
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.True(audio.activeSelf);
        Player.Run(0.5f);
        Assert.Equal(1, ads.interstitialsShown);
        NoErrors();
    }

    [Fact]
    public void AndroidBackEscapeInALevelTurnsMusicOnLoadsLevel1AndShowsAnAdAndNoKeyDoesNothing()
    {
        Player.Levels.AddRange(new[] { "Level1", "FATBOII" });
        Player.StartAt("FATBOII");
        AdMobPlugin ads = Ads();
        GameObject audio = Music(out AudioSource music);
        Go("back").AddComponent<BACKTOTHEFUTUREANDROID>();
        Player.Run(1f);
        Assert.False(music.enabled);
        Assert.Equal("FATBOII", Application.loadedLevelName);
        // Hidden, as AudioLevelReturn hides it.
        audio.SetActive(false);

        Player.KeyDown(KeyCode.Escape);
        Player.Frame();
        Assert.True(music.enabled);
        Assert.Equal("Level1", Application.loadedLevelName);
        // The ad comes between 0.4 s and 0.6 s after the Escape press.
        Player.Run(0.4f);
        Assert.Equal(0, ads.interstitialsShown);
        Player.Run(0.2f);
        Assert.Equal(1, ads.interstitialsShown);
        NoErrors();
    }

    [Fact]
    public void EscapeGoesToMenuDestroyingMusicAndAdsAndNoKeyDoesNothing()
    {
        Player.Levels.AddRange(new[] { "Menu", "Level1" });
        Player.StartAt("Level1");
        AdMobPlugin old = Ads(), menu = null;
        Player.Builders["Menu"] = () => menu = Ads();
        GameObject play = Go("AudioPlay", typeof(AudioSource));
        // AudioPlay is kept across loads here, so its absence in Menu shows BacktoHOME destroyed
        // it.
        UnityEngine.Object.DontDestroyOnLoad(play);
        GameObject back = Go("back");
        back.AddComponent<BacktoHOME>();
        Player.Run(0.2f);
        Assert.Equal("Level1", Application.loadedLevelName);

        Player.KeyDown(KeyCode.Escape);
        Player.Frame();
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.False(play);
        // The Level1 AdMobPlugin is gone as well; the ad is counted on the one the Menu builder
        // makes.
        Assert.False(old);
        Player.Run(0.2f);
        Assert.Equal(1, menu.interstitialsShown);
        Assert.False(back);
        NoErrors();
    }

    [Fact]
    public void EscapeAsksToQuit()
    {
        Go("quit").AddComponent<QuitGame>();
        Player.Frame();
        // Nothing is requested before a key press.
        Assert.False(Player.QuitRequested);
        Player.KeyDown(KeyCode.Escape);
        Player.Frame();
        Assert.True(Player.QuitRequested);
        NoErrors();
    }
}
