/*
 * Tests movement and animation behaviours by running the player for set spans and comparing
 * positions or active flags with the values expected at that moment. Near allows a tolerance
 * because timed positions depend on how frames fall. TestSwap drives two GUISlides and the ad
 * object. The blinking tests sample a fixed pattern every 0.2 s, which pins down both order and
 * timing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SlideTests : Kit
{
    /// <summary>
    /// Passes when actual lies within tolerance of expected, inclusive at both ends; the default
    /// tolerance is 0.05.
    /// </summary>
    static void Near(float expected, float actual, float tolerance = 0.05f)
    {
        Assert.InRange(actual, expected - tolerance, expected + tolerance);
    }

    static GUISlide Slider(string name, float x)
    {
        GameObject go = Go(name);
        // The y of 2 and z of 5 lie off the slide path, so tests can check that only x moves.
        go.transform.position = new Vector3(x, 2, 5);
        // The tests treat Speed 0.5 as the slide's duration in seconds. Going from -4 to 4, a
        // quarter second reaches about 0 and 0.55 s reaches 4.
        return Script<GUISlide>(go, s => { s.StartPosition = new Vector3(-4, 0); s.EndPosition = new Vector3(4, 0); s.Speed = 0.5f; });
    }

    [Fact]
    public void GUISlideMovesXInAndOutOverSpeedSecondsAndGUISlide1DoesTheSameOnLocalY()
    {
        GUISlide s = Slider("panel", -4);
        GameObject ui = Go("ui", typeof(RectTransform));
        ui.transform.localPosition = new Vector3(3, -5, 0);
        // GUISlide1 moves localPosition.y of a RectTransform object; the x of 3 is off its path
        // and must stay unchanged.
        GUISlide1 s1 = Script<GUISlide1>(ui, g => { g.StartPosition = new Vector3(0, -5); g.EndPosition = new Vector3(0, 5); g.Speed = 0.5f; });

        s.StartSlidingIn();
        s1.StartSlidingIn();
        Player.Run(0.25f);
        Near(0, s.transform.position.x, 0.3f);
        Near(0, ui.transform.localPosition.y, 0.4f);
        Player.Run(0.3f);
        Near(4, s.transform.position.x, 0.3f);
        Assert.Equal(2f, s.transform.position.y);
        Near(5, ui.transform.localPosition.y, 0.4f);
        Assert.Equal(3f, ui.transform.localPosition.x);

        s.StartSlidingOut();
        s1.StartSlidingOut();
        Player.Run(0.55f);
        Near(-4, s.transform.position.x, 0.3f);
        Near(-5, ui.transform.localPosition.y, 0.4f);
        NoErrors();
    }

    [Fact]
    public void EachTestSwapClickSwapsSlidersAndArrowsAndShowsAnInterstitialHalfASecondLater()
    {
        AdMobPlugin ads = Ads();
        GUISlide right = Slider("right", -4), left = Slider("left", 4);
        GameObject arrow = Sprite2D("testSwap"), back = Sprite2D("testSwapBack");
        Script<TestSwap>(arrow, t => { t.RightSlider = right.gameObject; t.LeftSlider = left.gameObject; t.testSwapBack = back; });
        Player.Frame();
        Assert.False(R(back).enabled);

        Player.Click(arrow);
        // The interstitial appears between 0.45 and 0.55 s after the click. By then both sliders
        // have swapped ends: right from -4 to 4 and left from 4 to -4.
        Player.Run(0.45f);
        Assert.Equal(0, ads.interstitialsShown);
        Player.Run(0.1f);
        Assert.Equal(1, ads.interstitialsShown);
        Near(4, right.transform.position.x, 0.3f);
        Near(-4, left.transform.position.x, 0.3f);
        // After a swap the back arrow's renderer is shown and the arrow's is hidden. The second
        // click reverses sliders and renderers and counts a second interstitial.
        Assert.True(R(back).enabled && !R(arrow).enabled);

        Player.Click(arrow);
        Player.Run(0.55f);
        Assert.Equal(2, ads.interstitialsShown);
        Near(-4, right.transform.position.x, 0.3f);
        Near(4, left.transform.position.x, 0.3f);
        Assert.True(!R(back).enabled && R(arrow).enabled);
        NoErrors();
    }

    [Fact]
    public void FourCharactersBlinkForOnePointFourSecondsEveryThreeSecondsEachAtItsOwnTime()
    {
        GameObject go = Go("eyes");
        Blinking b = Script<Blinking>(go, k =>
        {
            k.kapakC = Go("C"); k.kapakD = Go("D"); k.kapakR = Go("R"); k.kapakL = Go("L");
            k.kapakO = Go("O"); k.kapakO1 = Go("O1"); k.kapakL1 = Go("L1");
        });
        GameObject[] lids = { b.kapakC, b.kapakD, b.kapakR, b.kapakL, b.kapakO, b.kapakO1, b.kapakL1 };
        // Joins the names of the active lids in array order, so O and O1 together read "OO1".
        string Closed() => string.Concat(lids.Where(l => l.activeSelf).Select(l => l.name));
        // Expected closed sets, sampled every 0.2 s from 0.7 s: first none, then C and D, then R
        // and L join. Next C and D drop out as O and O1 close, and so on until all are open again
        // at 1.9 s.
        string[] expected = { "", "CD", "CDRL", "RLOO1", "OO1L1", "L1", "" };
        for (int cycle = 0; cycle < 2; cycle++)
        {
            // The first cycle's seven samples end at 0.7 + 7 × 0.2 = 2.1 s. Adding 1.6 s puts the
            // second cycle's first sample at 3.7 s, exactly 3 s after the first, so the pattern
            // repeats every 3 seconds.
            Player.Run(cycle == 0 ? 0.7f : 1.6f);
            foreach (string e in expected)
            {
                Assert.Equal(e, Closed());
                Player.Run(0.2f);
            }
        }
        NoErrors();
    }

    [Fact]
    public void DramaObjectsBlinkEverySixSecondsFromOneSecond()
    {
        GameObject go = Go("drama");
        DramaTest d = Script<DramaTest>(go, k => { k.rightK = Go("right"); k.leftK = Go("left"); });
        // At 1.2 s the pair is still inactive. At 1.4 s both are active, at 1.6 s both are
        // inactive, and 5.8 s later, at 7.4 s, both are active again, six seconds after the first
        // blink.
        Player.Run(1.2f);
        Assert.False(d.rightK.activeSelf);
        Player.Run(0.2f);
        Assert.True(d.rightK.activeSelf && d.leftK.activeSelf);
        Player.Run(0.2f);
        Assert.False(d.rightK.activeSelf || d.leftK.activeSelf);
        Player.Run(5.8f);
        Assert.True(d.rightK.activeSelf && d.leftK.activeSelf);
        NoErrors();
    }

    [Fact]
    public void PointersSwingBetweenTheirTwoPositions()
    {
        GameObject box = Go("boxPointer"), hand = Go("ruka");
        // The box pointer goes from pos1 to pos2 and back: y is halfway at 2 after 1 s, at pos2
        // (4) after 2 s, and back at 0 after 4 s. The hand gets no fields set, so its checked
        // values come from rukamovemen's own defaults.
        Script<BoxPointerMovement>(box, p => { p.pos1 = new Vector3(0, 0, 0); p.pos2 = new Vector3(2, 4, 0); p.speed = 0.5f; });
        hand.AddComponent<rukamovemen>();
        Player.Run(1);
        Near(2, box.transform.localPosition.y);
        Near(-2.705f, hand.transform.localPosition.x);
        Player.Run(1);
        Near(4, box.transform.localPosition.y);
        Near(0.54f, hand.transform.localPosition.y);
        Player.Run(2);
        Near(0, box.transform.localPosition.y);
        Near(0.22f, hand.transform.localPosition.y);
        NoErrors();
    }

    [Fact]
    public void FollowMouseEasesTowardsTheHeldPointerOnlyWithTouchInput()
    {
        GameObject on = Sprite2D("follower"), off = Sprite2D("still");
        Script<FollowMouse>(on, f => f.touchInput = true);
        off.AddComponent<FollowMouse>();
        // From x = 0, with the pointer held at x = 2, each frame closes a tenth of the gap. That
        // gives 0.2 after one frame, then 0.2 + 0.1 × 1.8 = 0.38.
        Player.MouseDown(on, ScreenAt(new Vector3(2, 0, 0)));
        Player.Frame();
        Near(0.2f, on.transform.position.x, 0.001f);
        Player.Frame();
        Near(0.38f, on.transform.position.x, 0.001f);
        Player.Run(1);
        Near(2, on.transform.position.x);
        // Without touchInput the second FollowMouse never moves.
        Assert.Equal(new Vector3(0, 0, 0), off.transform.position);
        Player.MouseUp(on);
        // A press and release with no frame in between gives the follower no time held at -2, so
        // it stays at 2.
        Player.MouseDown(on, ScreenAt(new Vector3(-2, 0, 0)));
        Player.MouseUp(on);
        Player.Run(0.5f);
        Near(2, on.transform.position.x);
        NoErrors();
    }

    [Fact]
    public void SpriteChangerSwapsToTheNewSpriteOnA3DContactAndRendererTestSetsItsLayer()
    {
        GameObject old = Sprite3D("old"), fresh = Sprite3D("new");
        old.transform.position = new Vector3(1, 2, 0);
        R(fresh).enabled = false;
        Script<SpriteChanger>(old, s => s.newSprite = fresh);
        // Touching the old sprite with a 3D tool hides it, shows the new sprite and moves the new
        // one to the old one's position.
        Player.Touch(old, Sprite3D("tool"));
        Assert.True(!R(old).enabled && R(fresh).enabled);
        Assert.Equal(old.transform.position, fresh.transform.position);

        GameObject mesh = Go("mesh", typeof(MeshRenderer));
        // By the first frame, RendererTest has copied the sorting layer name and order onto the
        // MeshRenderer.
        Script<RendererTest>(mesh, r => { r.MySortingLayer = "Front"; r.MySortingOrderInLayer = 7; });
        Player.Frame();
        MeshRenderer m = mesh.GetComponent<MeshRenderer>();
        Assert.Equal(("Front", 7), (m.sortingLayerName, m.sortingOrder));
        NoErrors();
    }
}
