/*
 * Tests the mini-game opened by the capsule. Entering ObjMiniGame opens the germ canvas and turns
 * the scene's panels and tools off, the laser destroys the germs, and the closer shuts the canvas
 * and restores the scene. The constructor builds the tools, the plaster with bandAidFollow and the
 * shared mini-game canvas, and MiniGame builds either the first or the second variant around them.
 * Germ scripts are set up by reflection, so one loop serves DestroyTestCS and VirusDestroy alike.
 * The last test builds both variants at once to count eight distinct germ hits across them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LaserTests : Kit
{
    readonly ProgressControl p;
    readonly GameObject capsule, flaster, laser, tube;
    readonly Canvas canvas;

    public LaserTests()
    {
        // Tools builds Capsule and flaster, which are found by name below.
        p = Tools();
        capsule = GameObject.Find("Capsule");
        capsule.tag = "Capsule";
        flaster = GameObject.Find("flaster");
        laser = Sprite2D("laser", "laser");
        tube = Sprite2D("TestTube");
        // One canvas is shared by the plaster, the trigger and the closer of both variants.
        canvas = Go("miniGameCanvas", typeof(Canvas)).GetComponent<Canvas>();
        Script<bandAidFollow>(flaster, f => { f.point = Sprite2D("point"); f.FlasterNaStolu = Go("onTable"); f.bandAidCanvas = canvas; });
    }

    TestFollowMouse CapsuleTool()
    {
        Sprite2D("CapsulePointer");
        Sprite2D("CapsulePointer2");
        return Script<TestFollowMouse>(capsule, c => { c.mouthX = Go("mouthX"); c.mouthN = Go("mouthN"); c.soundA = Go("soundA"); });
    }

    /// <summary>ObjMiniGame with DestroyTestCS germs and GOTOVOCS, or ObjMiniGame2 with VirusDestroy germs and ViruSGotovo.</summary>
    CanvasTrigger MiniGame(bool second, out GameObject[] germs, out GameObject closer)
    {
        string n = second ? "2" : "";
        // The first variant's germs are boy, test1, drama and fml; the second's are boy2, test2,
        // drama2 and fml2.
        germs = new[] { "boy" + n, "test" + (second ? "2" : "1"), "drama" + n, "fml" + n }.Select(name => Sprite2D(name)).ToArray();
        foreach (GameObject g in germs)
        {
            Component s = g.AddComponent(second ? typeof(VirusDestroy) : typeof(DestroyTestCS));
            // Both germ types take fields named sprite1, sprite2 and lSound, so setting them by
            // name needs no branch per type; every germ gets its own lSound object.
            foreach ((string field, object value) in new (string, object)[] { ("sprite1", Art("hit")), ("sprite2", Art("gone")), ("lSound", Go("lSound")) })
            {
                s.GetType().GetField(field).SetValue(s, value);
            }
        }
        // A lambda cannot capture an out parameter, so the setter reads this local copy instead.
        GameObject[] g4 = germs;
        CanvasTrigger trigger = Script<CanvasTrigger>(Sprite2D("ObjMiniGame" + n), c =>
        {
            c.miniGameCanvas = canvas; c.laser = laser; c.flaster1 = flaster;
            c.boy = g4[0]; c.test = g4[1]; c.drama = g4[2]; c.fml = g4[3];
            c.flasteri = Go("flasteri"); c.xray = Go("xrayButton"); c.home = Go("home"); c.back = Go("back");
            c.canvas = Go("sceneCanvas"); c.miniGameC1 = Go("miniGameC1"); c.miniGameSound = Go("miniGameSound");
        });
        GameObject pointTest = Go("pointTest");
        closer = Go("closer");
        if (second)
        {
            Script<ViruSGotovo>(closer, v => { v.miniGameCanvas = canvas; v.pointTest = pointTest; });
        }
        else
        {
            Script<GOTOVOCS>(closer, v => { v.miniGameCanvas = canvas; v.pointTest = pointTest; v.laser = laser; });
        }
        return trigger;
    }

    static GameObject[] Scene(CanvasTrigger c)
    {
        // These are the objects the trigger turns off on entry and the closer turns back on.
        return new[] { c.flasteri, c.xray, c.home, c.back, c.canvas, c.miniGameC1 };
    }

    [Fact]
    public void TheCapsuleEnteringOpensTheGermMiniGameAndLocksTheScene()
    {
        CanvasTrigger c = MiniGame(false, out GameObject[] germs, out _);
        Player.Frame();
        Assert.False(laser.activeSelf);

        Player.Touch(capsule, c.gameObject);
        Assert.True(canvas.enabled);
        Assert.True(c.miniGameSound.activeSelf);
        // Once the game opens, each germ and the laser must be active with its renderer on.
        Assert.All(germs.Append(laser), g => Assert.True(g.activeSelf && R(g).enabled));
        Assert.All(Scene(c), g => Assert.False(g.activeSelf));
        Assert.All(ProgressTests.tools, t => Assert.False(ProgressTests.On(t)));
        Assert.False(R(tube).enabled);
        Assert.True(flaster.activeSelf);
        Assert.False(p.flasterUradjen);
        NoErrors();
    }

    [Fact]
    public void WithThePlasterAlreadyChosenEnteringAlsoCountsThePlasterStep()
    {
        CanvasTrigger c = MiniGame(false, out _, out _);
        GameObject white = Go("beliFlaster");
        Player.Frame();
        // Set after the first frame, this stands for the plaster having been chosen before the
        // capsule enters.
        flaster.GetComponent<bandAidFollow>().test1 = true;

        Player.Touch(capsule, c.gameObject);
        Assert.All(new[] { flaster, white, c.flasteri }, g => Assert.False(g.activeSelf));
        Assert.True(p.flasterUradjen);
        NoErrors();
    }

    [Fact]
    public void TheCapsuleFollowsThePointerWithMouthPointersAndSoundAndEasesBack()
    {
        TestFollowMouse t = CapsuleTool();
        Player.Frame();
        GameObject[] shown = { t.mouthX, t.soundA }, pointers = { GameObject.Find("CapsulePointer"), GameObject.Find("CapsulePointer2") };
        Assert.All(pointers, g => Assert.False(R(g).enabled));

        Player.MouseDown(capsule, ScreenAt(new Vector3(0.5f, 0)));
        Assert.All(shown, g => Assert.True(g.activeSelf));
        Assert.All(pointers, g => Assert.True(R(g).enabled));
        Assert.False(t.mouthN.activeSelf);
        Player.MouseDrag(capsule, ScreenAt(new Vector3(2.5f, 1)));
        // Pressed at (0.5, 0) over a capsule at the origin and dragged to (2.5, 1), the capsule
        // keeps its -0.5 x offset and ends at (2, 1).
        Assert.True((new Vector3(2, 1) - capsule.transform.position).magnitude < 0.001f);

        Player.MouseUp(capsule);
        Assert.All(shown, g => Assert.False(g.activeSelf));
        Assert.All(pointers, g => Assert.False(R(g).enabled));
        Assert.True(t.mouthN.activeSelf);
        Player.Run(3);
        // After release, the capsule eases to its rest spot at (-2.18, -4.37) within three
        // seconds.
        Assert.Equal(new Vector3(-2.18f, -4.37f), capsule.transform.position);
        NoErrors();
    }

    [Fact]
    public void TheLaserFollowsThePointerWithItsSpritesAndJumpsBackOnRelease()
    {
        laser.transform.position = new Vector3(4, -3);
        laserMouseFollow l = Script<laserMouseFollow>(laser, m => { m.laser1 = Art("1"); m.laser2 = Art("2"); m.laser3 = Art("3"); });
        Player.Frame();
        Assert.Same(l.laser1, R(laser).sprite);

        // The press lands on the laser's own position, so there is no offset and the drag puts the
        // laser right on (1, 1).
        Player.MouseDown(laser, ScreenAt(new Vector3(4, -3)));
        Assert.Same(l.laser2, R(laser).sprite);
        Player.MouseDrag(laser, ScreenAt(new Vector3(1, 1)));
        Assert.True((new Vector3(1, 1) - laser.transform.position).magnitude < 0.001f);
        Player.MouseUp(laser);
        Assert.Same(l.laser3, R(laser).sprite);
        // Release puts the laser back where it started at once, with no easing.
        Assert.Equal(new Vector3(4, -3), laser.transform.position);
        NoErrors();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TheLaserDestroysEachGermAndOneAndAHalfSecondsAfterTheLastTheMiniGameCloses(bool second)
    {
        CapsuleTool();
        CanvasTrigger c = MiniGame(second, out GameObject[] germs, out GameObject closer);
        Player.Frame();
        Player.Touch(capsule, c.gameObject);

        Player.Touch(laser, germs[0]);
        Assert.True(GameObject.Find("lSound"));
        germs.Skip(1).ToList().ForEach(g => Player.Touch(laser, g));
        // Timeline from the touches: each germ shows the hit sprite by 0.4 s with alpha 0.3, the
        // gone sprite by 0.5 s, and has its renderer off by 0.6 s.
        Player.Run(0.4f);
        Assert.All(germs, g => Assert.Equal("hit", R(g).sprite.name));
        Assert.Equal(0.3f, R(germs[0]).color.a);
        Player.Run(0.1f);
        Assert.All(germs, g => Assert.Equal("gone", R(g).sprite.name));
        Player.Run(0.1f);
        Assert.All(germs, g => Assert.False(R(g).enabled));
        Assert.False(GameObject.Find("lSound"));

        // The canvas is still on at 2.05 s and off at 2.15 s, about 1.5 s after the germs vanish
        // at 0.6 s.
        Player.Run(1.45f);
        Assert.True(canvas.enabled);
        Player.Run(0.1f);
        Assert.False(canvas.enabled);
        Assert.True(R(tube).enabled);
        Assert.All(Scene(c), g => Assert.True(g.activeSelf));
        Assert.All(ProgressTests.tools, n => Assert.True(ProgressTests.On(n)));
        // GameObject.Find returns only active objects, so pointTest must be inactive or gone;
        // closer's Unity bool is false once it is destroyed.
        Assert.False(GameObject.Find("pointTest"));
        Assert.False(closer);
        // Only the first variant requires the laser to be hidden after closing.
        Assert.True(second || !laser.activeSelf);
        NoErrors();
    }

    [Fact]
    public void OnlyTheEighthGermHitReportsTheLaserStepAndTakesTheCapsulesCollider()
    {
        TestFollowMouse t = CapsuleTool();
        CanvasTrigger c = MiniGame(false, out GameObject[] first, out _);
        MiniGame(true, out GameObject[] second, out _);
        Ads();
        p.razerU = true;
        Player.Frame();
        Player.Touch(capsule, c.gameObject);

        // There are eight touches, but the repeat on first[0] does not count, which leaves seven.
        first.Concat(second.Take(3)).Append(first[0]).ToList().ForEach(g => Player.Touch(laser, g));
        Assert.Equal(7, t.ocisceno);
        Assert.False(p.laserU);
        Player.Touch(laser, second[3]);
        // The eighth distinct germ, counted across both variants, sets laserU.
        Assert.True(p.laserU);
        Player.Run(1.6f);
        Assert.True(p.winS.activeSelf);
        // After the laser step, pressing the capsule no longer shows the mouth pointer.
        Player.MouseDown(capsule, ScreenAt(capsule.transform.position));
        Assert.False(t.mouthX.activeSelf);
        NoErrors();
    }
}
