/*
 * Tests ProgressControl, which tracks finished treatments in public bool fields. EnableCanvas
 * toggles the progress canvas, showing only finished icons and disabling every tool collider while
 * open. GlassesG needs all ten flags, and SveGotovo, once razerU is set, shows an ad and then the
 * victory canvas a single time. Scene hides the icons and victory objects and runs one frame. Done
 * sets flags by field name through reflection, so each name must match a public field exactly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProgressTests : Kit
{
    /// <summary>
    /// Shared with PlasterTests; On must find each of these by name, carrying a Collider or a
    /// Collider2D.
    /// </summary>
    internal static readonly string[] tools = { "XrayItem", "Pipeta", "flaster", "Capsule", "stapici", "spric", "pasta", "testSwap", "testSwapBack", "tuferi", "ZeniceObj", "Lenses" };
    /// <summary>
    /// The ten flags GlassesG waits for; razerU is not among them.
    /// </summary>
    static readonly string[] flags = { "flasterUradjen", "pumpaU", "laserU", "xrayU", "pipetaU", "stapicU", "spricU", "usisivacU", "kremaU", "tuferiU" };

    /// <summary>The tools and SliderCanvas with its icons, victory canvas and buttons hidden, as the scene holds them.</summary>
    static ProgressControl Scene()
    {
        ProgressControl p = Tools();
        foreach (GameObject hidden in Icons(p).Concat(new[] { p.victoryC, p.CBut, p.xBut }))
        {
            hidden.SetActive(false);
        }
        p.victoryC.GetComponent<Canvas>().enabled = false;
        Player.Frame();
        return p;
    }

    static GameObject[] Icons(ProgressControl p)
    {
        return new[] { p.flaster, p.pumpa, p.laser, p.xray, p.pipeta, p.stapic, p.razer, p.spric, p.usisivac, p.krema, p.tuferi };
    }

    /// <summary>Whether the named tool's collider (3D or 2D) is on.</summary>
    internal static bool On(string tool)
    {
        GameObject go = GameObject.Find(tool);
        Collider c3 = go.GetComponent<Collider>();
        // A 3D collider wins when present; otherwise the object must carry a Collider2D, or the
        // call on null throws.
        return c3 != null ? c3.enabled : go.GetComponent<Collider2D>().enabled;
    }

    static void Done(ProgressControl p, params string[] names)
    {
        foreach (string n in names)
        {
            typeof(ProgressControl).GetField(n).SetValue(p, true);
        }
    }

    [Fact]
    public void EnableCanvasOpensWithTheFinishedIconsOnlyAndLocksTheToolsThenTheNextCallCloses()
    {
        ProgressControl p = Scene();
        p.flasterUradjen = p.xrayU = true;

        p.EnableCanvas();
        Assert.True(p.drama.activeSelf);
        Assert.True(p.xButton.activeSelf);
        // Only flaster and xray are set, so exactly their two icons are active, in Icons order.
        Assert.Equal(new[] { p.flaster, p.xray }, Icons(p).Where(i => i.activeSelf));
        Assert.All(tools, t => Assert.False(On(t)));

        p.EnableCanvas();
        Assert.False(p.drama.activeSelf);
        Assert.False(p.xButton.activeSelf);
        Assert.All(Icons(p), i => Assert.False(i.activeSelf));
        Assert.All(tools, t => Assert.True(On(t)));
        NoErrors();
    }

    [Fact]
    public void TheShutterClosesTheCanvasFromOutsideSoTheNextCallOpensItAgain()
    {
        ProgressControl p = Scene();
        p.laserU = true;
        p.xButton.AddComponent<BoxCollider2D>();
        p.xButton.AddComponent<SliderCanvasShutter>();
        p.EnableCanvas();

        // Closing through SliderCanvasShutter must keep EnableCanvas's open and closed state in
        // step, since the next call opens the canvas again.
        Player.Click(p.xButton);
        Assert.False(p.drama.activeSelf);
        Assert.False(p.laser.activeSelf);
        Assert.False(p.xButton.activeSelf);
        Assert.All(tools, t => Assert.True(On(t)));

        p.EnableCanvas();
        Assert.True(p.drama.activeSelf);
        Assert.True(p.laser.activeSelf);
        Assert.All(tools, t => Assert.False(On(t)));
        NoErrors();
    }

    [Fact]
    public void WhenAllButTheRazorAreDoneTheGlassesUnlockAndEyesClampsAndLockHideOneAndAHalfSecondsLater()
    {
        ProgressControl p = Scene();
        GameObject[] scene = { Go("clamps3"), Go("clamps4"), Go("Desna Zenica"), Go("Leva"), p.okoD, p.okoL, p.lockC };
        BoxCollider2D glasses = p.naocale.GetComponent<BoxCollider2D>();
        Assert.False(glasses.enabled);

        Done(p, flags);
        // With all flags set, 1.45 s is not enough: the glasses collider and the hiding wait until
        // 1.55 s.
        Player.Run(1.45f);
        Assert.False(glasses.enabled);
        Assert.All(scene, g => Assert.True(g.activeSelf));
        Player.Run(0.1f);
        Assert.True(glasses.enabled);
        Assert.All(scene, g => Assert.False(g.activeSelf));
        // razerU is not set by the glasses step.
        Assert.False(p.razerU);
        NoErrors();
    }

    [Fact]
    public void TheGlassesWaitForEachOfTheTenTreatments()
    {
        ProgressControl p = Scene();
        foreach (string missing in flags)
        {
            Done(p, flags);
            // Each pass sets all ten and clears a different one, so GlassesG is checked false with
            // each flag missing in turn; the flag name labels a failure.
            typeof(ProgressControl).GetField(missing).SetValue(p, false);
            Assert.False(p.GlassesG(), missing);
        }
        Player.Run(2f);
        // The last pass leaves tuferiU false, so the glasses stay locked even after 2 s.
        Assert.False(p.naocale.GetComponent<BoxCollider2D>().enabled);
        NoErrors();
    }

    [Fact]
    public void AfterTheRazorSveGotovoShowsAnAdAtHalfASecondAndTheVictoryCanvasAtOneAndAHalf()
    {
        ProgressControl p = Scene();
        AdMobPlugin ads = Ads();
        Player.Frame();
        GameObject[] victory = { p.victoryC, p.CBut, p.xBut, p.winS, p.homeC };

        p.razerU = true;
        p.SveGotovo();
        // No ad at 0.45 s, one at 0.55 s; the victory objects appear between 1.45 s and 1.55 s.
        Player.Run(0.45f);
        Assert.Equal(0, ads.interstitialsShown);
        Player.Run(0.1f);
        Assert.Equal(1, ads.interstitialsShown);
        Player.Run(0.9f);
        Assert.All(victory, g => Assert.False(g.activeSelf));
        Player.Run(0.1f);
        Assert.All(victory, g => Assert.True(g.activeSelf));
        Assert.True(p.victoryC.GetComponent<Canvas>().enabled);
        NoErrors();
    }

    [Fact]
    public void SveGotovoWaitsForTheRazorAndShowsTheVictoryOnlyOnce()
    {
        ProgressControl p = Scene();
        AdMobPlugin ads = Ads();
        Player.Frame();
        // Without razerU, SveGotovo leads to nothing even after 2 s.
        Done(p, "flasterUradjen", "laserU");
        p.SveGotovo();
        Player.Run(2f);
        Assert.Equal(0, ads.interstitialsShown);
        Assert.False(p.victoryC.activeSelf);

        p.razerU = true;
        p.SveGotovo();
        // Two calls in a row still lead to one victory; after hiding it by hand, a further call
        // shows nothing, so the victory appears only once.
        p.SveGotovo();
        Player.Run(1.6f);
        Assert.True(p.winS.activeSelf);
        p.victoryC.SetActive(false);
        p.winS.SetActive(false);
        p.SveGotovo();
        Player.Run(1.6f);
        Assert.False(p.victoryC.activeSelf);
        Assert.False(p.winS.activeSelf);
        NoErrors();
    }
}
