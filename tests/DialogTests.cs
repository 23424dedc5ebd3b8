/*
 * Tests the home, level-one home, back and victory dialogs by building each dialog's objects in an
 * empty scene, clicking through them and checking canvas and object states. Each test sets the
 * opener script's fields through the Kit's Script helper and puts the shutter script on the
 * dialog's close button. It then runs one frame so the dialog starts shut, clicks to open it and
 * clicks again to close it. The panels a dialog hides are kept in a field so that the builder's
 * setter lambda and the later assertions see the same objects.
 */
using UnityEngine;
using Xunit;

public class DialogTests : Kit
{
    /// <summary>
    /// Set by Panels and read by Home's setter and by the tests' assertions; it holds whichever
    /// panel set was built last.
    /// </summary>
    GameObject[] panels;

    /// <summary>The scene's panels that a dialog hides: toyz, back/home button, canvas, then flasteri and xray where set.</summary>
    GameObject[] Panels(bool withFlasteriAndXray)
    {
        panels = withFlasteriAndXray
            ? new[] { Go("toyz"), Go("backButton"), Go("canvas"), Go("flasteri"), Go("xray") }
            : new[] { Go("toyz"), Go("backButton"), Go("canvas") };
        return panels;
    }

    HomeCanvasOpen Home(bool withFlasteriAndXray, out GameObject home)
    {
        // Must run before the setter below, which indexes panels 0 to 2, and 3 and 4 only when
        // withFlasteriAndXray is true.
        Panels(withFlasteriAndXray);
        home = Sprite2D("home");
        Canvas canvas = Go("homeCanvas", typeof(Canvas)).GetComponent<Canvas>();
        return Script<HomeCanvasOpen>(home, h =>
        {
            h.homeCanvas = canvas;
            h.homeC = Go("homeC");
            h.xb = Sprite2D("xb");
            h.cb = Sprite2D("cb");
            h.toyz = panels[0]; h.back = panels[1]; h.canvas = panels[2];
            if (withFlasteriAndXray)
            {
                h.flasteri = panels[3]; h.xray = panels[4];
            }
        });
    }

    /// <summary>
    /// Checks the canvas's enabled flag and every given object's activeSelf against open, so one
    /// call covers both the shut and the open state.
    /// </summary>
    static void AssertOpen(bool open, Canvas canvas, params GameObject[] shown)
    {
        Assert.Equal(open, canvas.enabled);
        Assert.All(shown, g => Assert.Equal(open, g.activeSelf));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void HomeOpensWithItsButtonsHidingThePanelsAndTheShutterGivesThemBack(bool withFlasteriAndXray)
    {
        HomeCanvasOpen open = Home(withFlasteriAndXray, out GameObject home);
        Script<HomeCanvasShutter>(open.xb, s => { s.homeCanvas = open.homeCanvas; s.xb = open.xb; s.cb = open.cb; });
        // One frame lets the scripts start, and the dialog must then be shut: canvas disabled and
        // buttons inactive.
        Player.Frame();
        AssertOpen(false, open.homeCanvas, open.homeC, open.xb, open.cb);

        Player.Click(home);
        AssertOpen(true, open.homeCanvas, open.homeC, open.xb, open.cb);
        // With withFlasteriAndXray false only three panels are built, so this checks three objects
        // instead of five.
        Assert.All(panels, p => Assert.False(p.activeSelf));

        // Clicking xb, the object that carries the shutter, shuts the canvas and brings every
        // hidden panel back.
        Player.Click(open.xb);
        Player.Frame();
        AssertOpen(false, open.homeCanvas, open.xb, open.cb);
        Assert.All(panels, p => Assert.True(p.activeSelf));
        NoErrors();
    }

    [Fact]
    public void Level1HomeOpensAndShutsAndItsPointerAppearsFiveSecondsAfterStart()
    {
        GameObject home = Sprite2D("home");
        Level1HomeOpen open = Script<Level1HomeOpen>(home, h =>
        {
            h.homeCanvas = Go("homeCanvas", typeof(Canvas)).GetComponent<Canvas>();
            h.xButton = Sprite2D("xButton");
            h.check = Sprite2D("check");
            h.pointerR = Go("pointerR");
        });
        Script<Level1HomeCanvasShutter>(open.xButton, s => { s.homeC = open.homeCanvas; s.xB = open.xButton; s.cB = open.check; });
        Player.Frame();
        AssertOpen(false, open.homeCanvas, open.xButton, open.check);

        Player.Click(home);
        AssertOpen(true, open.homeCanvas, open.xButton, open.check);
        Player.Click(open.xButton);
        AssertOpen(false, open.homeCanvas, open.xButton, open.check);

        // The two runs total 5.05 s, so the pointer must still be off at 4.9 s and on by 5.05 s,
        // which brackets the five-second mark.
        Player.Run(4.9f);
        Assert.False(open.pointerR.activeSelf);
        Player.Run(0.15f);
        Assert.True(open.pointerR.activeSelf);
        NoErrors();
    }

    [Fact]
    public void BackDialogOpensHidingThePanelsShowsAnInterstitialHalfASecondLaterAndTheShutterGivesThemBack()
    {
        AdMobPlugin ads = Ads();
        Panels(true);
        GameObject back = Sprite2D("back");
        BackDialogOpen open = Script<BackDialogOpen>(back, b =>
        {
            b.backCanvas = Go("backCanvas", typeof(Canvas)).GetComponent<Canvas>();
            b.backC = Go("backC");
            b.xb = Sprite2D("xb");
            b.cb = Sprite2D("cb");
            b.toyz = panels[0]; b.back = panels[1]; b.canvas = panels[2];
            b.flasteri = panels[3]; b.xray = panels[4];
        });
        Script<BackCanvasShutter>(open.xb, s => { s.backCanvas = open.backCanvas; s.xButton = open.xb; s.cb = open.cb; });
        Player.Frame();
        AssertOpen(false, open.backCanvas, open.backC, open.xb, open.cb);

        Player.Click(back);
        AssertOpen(true, open.backCanvas, open.backC, open.xb, open.cb);
        Assert.All(panels, p => Assert.False(p.activeSelf));
        // Runs of 0.45 s and then 0.1 s place the single interstitial between 0.45 and 0.55 s
        // after the click.
        Player.Run(0.45f);
        Assert.Equal(0, ads.interstitialsShown);
        Player.Run(0.1f);
        Assert.Equal(1, ads.interstitialsShown);

        Player.Click(open.xb);
        AssertOpen(false, open.backCanvas, open.xb, open.cb);
        Assert.All(panels, p => Assert.True(p.activeSelf));
        NoErrors();
    }

    [Fact]
    public void VictoryShutterClosesTheVictoryCanvasWithItsWinScreenAndButtons()
    {
        Ads();
        ProgressControl progress = Tools();
        // Objects built by Child get only the listed components, so xBut is given a BoxCollider2D
        // like the Sprite2D objects that the other tests click.
        progress.xBut.AddComponent<BoxCollider2D>();
        Script<VCCanvasShutter>(progress.xBut, v =>
        {
            v.homeCanvas = progress.victoryC.GetComponent<Canvas>();
            v.xb = progress.xBut;
            v.cb = progress.CBut;
            v.winS = progress.winS;
        });
        Player.Frame();
        // With razerU set before SveGotovo, the victory canvas, win screen and both buttons are
        // all on 1.55 s later.
        progress.razerU = true;
        progress.SveGotovo();
        Player.Run(1.55f);
        Canvas victory = progress.victoryC.GetComponent<Canvas>();
        AssertOpen(true, victory, progress.winS, progress.xBut, progress.CBut);

        Player.Click(progress.xBut);
        AssertOpen(false, victory, progress.winS, progress.xBut, progress.CBut);
        NoErrors();
    }
}
