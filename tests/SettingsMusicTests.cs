/*
 * Covers the settings buttons and the background music. The settings tests click toggles and check
 * the renderers, colliders and active flags of the objects the scripts share. The music tests use
 * Player.Levels and Player.Builders to load scenes in order. They then check which music object
 * survives a load, which copies destroy or hide themselves, and whether the AudioSource is enabled
 * after AudioTest, AudioDown or an AudioControll scene.
 */
using UnityEngine;
using Xunit;

public class SettingsMusicTests : Kit
{
    /// <summary>
    /// Checks each button's renderer and collider against shown. A button without a Collider2D,
    /// such as one made by Sprite3D, is checked through its 3D Collider instead.
    /// </summary>
    static void AssertShown(GameObject[] buttons, bool shown)
    {
        foreach (GameObject b in buttons)
        {
            Assert.Equal(shown, R(b).enabled);
            Collider2D c2 = b.GetComponent<Collider2D>();
            Assert.Equal(shown, c2 != null ? c2.enabled : b.GetComponent<Collider>().enabled);
        }
    }

    [Fact]
    public void SettingsButtonsStartHiddenAndEachClickShowsOrHidesAllFourInStep()
    {
        GameObject gear = Sprite2D("settingsToggle");
        // The third button is built with Sprite3D, so the 3D-collider branch of AssertShown runs
        // alongside the 2D ones.
        GameObject[] buttons = { Sprite2D("sound"), Sprite2D("home"), Sprite3D("restart"), Sprite2D("settings") };
        Script<SettingsTest>(gear, s =>
        {
            s.sound = buttons[0]; s.home = buttons[1]; s.restart = buttons[2]; s.settings = buttons[3];
        });
        Player.Frame();
        AssertShown(buttons, false);
        Player.Click(gear);
        AssertShown(buttons, true);
        Player.Click(gear);
        AssertShown(buttons, false);
        NoErrors();
    }

    [Fact]
    public void SettingSwitcherOpensTheSettingsViewAndSettingSwitcher1ClosesIt()
    {
        GameObject settings = Sprite2D("settings"), off = Sprite2D("settingsOff"), drama = Go("drama");
        // Both switchers get the same three references, so each click acts on objects that the
        // other script also changes.
        Script<SettingSwitcher>(settings, s => { s.settings = settings; s.settingsOff = off; s.drama = drama; });
        Script<SettingSwitcher1>(off, s => { s.settings = settings; s.settingsOff = off; s.drama = drama; });
        Player.Frame();
        Assert.True(settings.activeSelf);
        Assert.False(off.activeSelf);

        Player.Click(settings);
        Assert.False(settings.activeSelf);
        Assert.True(off.activeSelf);
        Assert.False(drama.activeSelf);

        Player.Click(off);
        Assert.True(settings.activeSelf);
        Assert.False(off.activeSelf);
        Assert.True(drama.activeSelf);
        NoErrors();
    }

    static AudioLevelTesting AudioLevel()
    {
        // audioL points at the script's own object, whose AudioSource is the music being checked.
        GameObject go = Go("AudioLevel", typeof(AudioSource));
        return Script<AudioLevelTesting>(go, a => a.audioL = go);
    }

    static void Load(string level)
    {
        // Each load takes two frames. As the Fading test shows, the first frame removes the old
        // scene and the second lets the newly loaded objects update.
        Application.LoadLevel(level);
        Player.Frame();
        Player.Frame();
    }

    [Fact]
    public void MusicIsKeptAcrossLoadsAReloadedCopyDestroysItselfAndAudioControllMutesItAtASceneStart()
    {
        Player.Levels.AddRange(new[] { "Menu", "Level1", "Level2" });
        // Every load of Menu builds a fresh AudioLevel, so returning to Menu tests whether the
        // carried object and the new copy both stay.
        Player.Builders["Menu"] = () => AudioLevel();
        Player.Builders["Level2"] = () => Go("scene").AddComponent<AudioControll>();
        Player.StartAt("Menu");
        AudioLevelTesting audio = AudioLevel();
        AudioSource music = audio.GetComponent<AudioSource>();
        Player.Frame();
        // The music is still disabled after the first frame; only AudioTest enables it.
        Assert.False(music.enabled);
        audio.AudioTest();
        Assert.True(music.enabled);

        Load("Level1");
        Load("Menu");
        Assert.True(audio);
        // After the round trip exactly one AudioLevelTesting exists, and it is the original
        // object. So the copy built by the Menu builder is the one that was removed.
        Assert.Single(Object.FindObjectsOfType(typeof(AudioLevelTesting)));
        Assert.Same(audio.gameObject, GameObject.Find("AudioLevel"));
        Assert.True(music.enabled);
        audio.AudioDown();
        Assert.False(music.enabled);

        // Music is enabled again before Level2 loads, so the disabled state after the load comes
        // from AudioControll.
        audio.AudioTest();
        Load("Level2");
        Assert.Equal("Level2", Application.loadedLevelName);
        Assert.False(music.enabled);
        NoErrors();
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheMusicCarriedOverFromAnotherSceneIsDestroyedByAudioPlayAndHiddenByAudioPlayDestroyer(bool destroy)
    {
        Player.Levels.AddRange(new[] { "Story", "Menu" });
        Player.StartAt("Story");
        GameObject carried = Go("AudioPlay", typeof(AudioSource));
        // DontDestroyOnLoad keeps this object through the Menu load, so only the Menu builder's
        // script can remove or hide it.
        Object.DontDestroyOnLoad(carried);
        Player.Builders["Menu"] = () =>
        {
            if (destroy) Script<AudioPlay>(Go("menuMusic"));
            else Script<AudioPlayDestroyer>(Go("menuMusic"));
        };
        Player.Frame();
        Load("Menu");
        // GameObject.Find skips inactive objects, so null holds both when the carried object is
        // destroyed and when it is only deactivated. The next two asserts tell these cases apart.
        Assert.Null(GameObject.Find("AudioPlay"));
        // The carried object survives only in the AudioPlayDestroyer case, and there it must be
        // inactive.
        Assert.Equal(!destroy, (bool)carried);
        Assert.True(destroy || !carried.activeSelf);
        NoErrors();
    }

    [Fact]
    public void AudioPlayAndAudioPlayDestroyerDoNothingWhereThereIsNoCarriedMusic()
    {
        // No object named AudioPlay exists here, so this AudioSource object under another name
        // must stay active and alive after both scripts have run.
        GameObject other = Go("otherMusic", typeof(AudioSource));
        Script<AudioPlay>(Go("menuMusic"));
        Script<AudioPlayDestroyer>(Go("storyMusic"));
        Player.Frame();
        Player.Frame();
        Assert.True(other.activeSelf);
        Assert.True(other);
        NoErrors();
    }
}
