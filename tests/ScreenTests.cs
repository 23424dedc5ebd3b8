/*
 * Drives the screen, camera and fade behaviours through the Kit player. Each test builds a few
 * objects, adds the behaviour under test, steps frames or seconds, and then reads Unity state.
 * That state includes the opened URL, the screen mode, camera sizes and the GUI color and depth.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Kit
{
    [Fact]
    public void MoreGamesClickOpensThePublishersStorePage()
    {
        GameObject more = Sprite2D("moreGames");
        more.AddComponent<MoreGames>();
        Player.Frame();
        Player.Click(more);
        Assert.Equal("market://search?q=pub:Example Publisher", Player.OpenedURL);
        NoErrors();
    }

    [Fact]
    public void ScalableCameraGoesFullScreenAtTheDisplaysResolutionInPortrait()
    {
        Screen.currentResolution = new Resolution { width = 720, height = 1280 };
        // Starting in landscape means the later Portrait check shows that ScalableCamera changed
        // the orientation itself.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        Camera.main.gameObject.AddComponent<ScalableCamera>();
        Player.Frame();
        Assert.Equal(720, Screen.width);
        Assert.Equal(1280, Screen.height);
        Assert.True(Screen.fullScreen);
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
        NoErrors();
    }

    [Fact]
    public void MainCameraShowsOneUnitPerHundredPixels()
    {
        Camera cam = Camera.main;
        cam.gameObject.AddComponent<MainCamera>();
        Player.Frame();
        // orthographicSize is half the visible height in world units. So 3.84 means 7.68 units,
        // which is 768 pixels at one unit per hundred pixels; the comparison uses four decimal
        // places.
        Assert.Equal(3.84f, cam.orthographicSize, 4);
        NoErrors();
    }

    [Fact]
    public void FitToScreenSetsTheMainCameraTo25AndOrthoSizeTestHoldsItsCameraAt41()
    {
        GameObject xray = Go("XrayCamera", typeof(Camera));
        Script<FitToScreen>(Go("fit"), f => f.xRayCamera = xray);
        xray.AddComponent<OrthoSizeTest>();
        Player.Frame();
        Assert.Equal(25, Camera.main.orthographicSize);
        Assert.Equal(4.1f, xray.GetComponent<Camera>().orthographicSize);
        // Overwriting the size and running another frame shows that OrthoSizeTest restores 4.1
        // every frame, not only once at start.
        xray.GetComponent<Camera>().orthographicSize = 9;
        Player.Frame();
        Assert.Equal(4.1f, xray.GetComponent<Camera>().orthographicSize);
        NoErrors();
    }

    [Fact]
    public void FadeClearsInAboutASecondAndAQuarterFadesOutOnRequestAndANewLevelFadesIn()
    {
        Player.Levels.AddRange(new[] { "Menu", "Level1" });
        Player.StartAt("Menu");
        Fading fade = Script<Fading>(Go("Fade"), f => f.fadeOutTexture = new Texture2D());
        Player.Frame();
        // One frame lowers alpha by 0.8/60, a rate of 0.8 per second over a sixtieth of a second.
        // A GUI depth of -1000 draws the fade texture above GUI with higher depth.
        Assert.Equal(1 - 0.8f / 60, GUI.color.a, 4);
        Assert.Equal(-1000, GUI.depth);
        Player.Run(1.15f);
        // After 1.15 s more, alpha is about 1 - 0.8 × (1/60 + 1.15) ≈ 0.067, inside the 0.05 to
        // 0.1 window. The next 0.1 s would take it below zero, where it is held at 0.
        Assert.InRange(GUI.color.a, 0.05f, 0.1f);
        Player.Run(0.1f);
        Assert.Equal(0, GUI.color.a);

        // BeginFade returns the rate, 0.8. Fading back out from 0 for 0.5 s gives 0.8 × 0.5 = 0.4.
        Assert.Equal(0.8f, fade.BeginFade(1));
        Player.Run(0.5f);
        Assert.Equal(0.4f, GUI.color.a, 3);

        Player.Builders["Level1"] = () => Script<Fading>(Go("Fade"), f => f.fadeOutTexture = new Texture2D());
        Application.LoadLevel("Level1");
        Player.Frame();
        // A destroyed Unity object converts to false, so the first frame after LoadLevel has
        // removed the old Fading. The second frame shows the Level1 Fading one step below 1, and
        // 1.3 s later it is fully clear.
        Assert.False(fade);
        Player.Frame();
        Assert.Equal(1 - 0.8f / 60, GUI.color.a, 4);
        Player.Run(1.3f);
        Assert.Equal(0, GUI.color.a);
        NoErrors();
    }
}
