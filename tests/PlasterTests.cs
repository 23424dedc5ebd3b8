/*
 * Covers the flaster tool across bandAidFollow, bandAidTrigger, the numbered bandAidChanger
 * classes and TacnaTrigger. The constructor builds the tool scene with Tools, tags the flaster
 * object and makes one bandAidCanvas. Follow and Nose wire their scripts to that canvas, and Nose
 * also wires the six plaster objects kept in plasters. Tests drive presses, drags and touches
 * through Player and read progress from p, whose flasterUradjen flag marks the step done.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlasterTests : Kit
{
    /// <summary>
    /// Every tool name except flaster; the mini-game must disable these and a chosen plaster must
    /// enable them again.
    /// </summary>
    static readonly string[] others = ProgressTests.tools.Where(t => t != "flaster").ToArray();
    readonly ProgressControl p;
    readonly GameObject flaster;
    readonly Canvas canvas;
    readonly GameObject[] plasters = new GameObject[6];

    public PlasterTests()
    {
        p = Tools();
        flaster = GameObject.Find("flaster");
        // Every touch and drag in these tests comes from this one tagged object.
        flaster.tag = "flaster";
        canvas = Go("bandAidCanvas", typeof(Canvas)).GetComponent<Canvas>();
    }

    bandAidFollow Follow()
    {
        GameObject onTable = Go("FlasterNaStolu");
        // The table copy starts hidden so the press test can see bandAidFollow show it.
        onTable.SetActive(false);
        return Script<bandAidFollow>(flaster, f =>
        {
            f.bandAidCanvas = canvas;
            f.Flaster1 = Art("plaster");
            f.Flaster2 = Art("plasterHeld");
            f.FlasterNaStolu = onTable;
            f.point = Sprite2D("point");
        });
    }

    /// <summary>noseScratch with its trigger, the shelf, the pointing finger and the six plasters of the mini-game.</summary>
    bandAidTrigger Nose()
    {
        GameObject nose = Sprite3D("noseScratch");
        nose.transform.position = new Vector3(1, 2);
        Go("ObjektiPoLicu").transform.position = new Vector3(-3, -4);
        Go("PointingFinger");
        for (int i = 0; i < 6; i++)
        {
            plasters[i] = Sprite2D("flaster" + i);
        }
        return Script<bandAidTrigger>(nose, t =>
        {
            t.miniGameCanvas = canvas;
            t.flaster1 = plasters[0]; t.flaster2 = plasters[1]; t.flaster3 = plasters[2];
            t.flaster4 = plasters[3]; t.flaster5 = plasters[4]; t.flaster6 = plasters[5];
            t.xray = Go("xrayButton"); t.laser = Go("laserButton");
            t.home = Go("home"); t.back = Go("back"); t.canvas = Go("sceneCanvas");
            t.pSound = Go("pSound"); t.fSound = Go("fSound"); t.bandAid = Go("bandAid");
        });
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        // Positions are compared by distance under 0.001, since drag and ease results are floats
        // rather than exact values.
        Assert.True((expected - actual).magnitude < 0.001f, expected + " != " + actual);
    }

    [Fact]
    public void PressShowsTheHeldPlasterDragFollowsThePointerAndReleaseEasesItBack()
    {
        bandAidFollow f = Follow();
        Vector3 spawn = new Vector3(-12.55f, -3.939999f);
        flaster.transform.position = spawn;
        Player.Frame();
        Assert.False(R(f.point).enabled);

        // Pressed 0.2, 0.1 away from the spawn; the drag to 1.2, 2.1 must leave the plaster at 1,
        // 2, so the press offset is kept while dragging.
        Player.MouseDown(flaster, ScreenAt(spawn + new Vector3(0.2f, 0.1f)));
        Assert.Same(f.Flaster2, R(flaster).sprite);
        Assert.True(f.FlasterNaStolu.activeSelf);
        Assert.True(R(f.point).enabled);
        Assert.False(Cursor.visible);
        Player.MouseDrag(flaster, ScreenAt(new Vector3(1.2f, 2.1f)));
        Near(new Vector3(1, 2), flaster.transform.position);

        Player.MouseUp(flaster);
        Assert.True(Cursor.visible);
        Assert.False(R(f.point).enabled);
        Player.Frame();
        // One frame after release the plaster has only started back, with x between -1 and 0.9,
        // far from the spawn x of -12.55; three seconds bring it home.
        Assert.InRange(flaster.transform.position.x, -1, 0.9f);
        Player.Run(3);
        Near(spawn, flaster.transform.position);
        NoErrors();
    }

    [Fact]
    public void ThePlasterOnTheScratchSnapsThereIsParkedAndASecondLaterTheMiniGameOpensWithSixPlasters()
    {
        bandAidFollow f = Follow();
        bandAidTrigger t = Nose();
        Player.Frame();
        Assert.All(plasters, pl => Assert.False(pl.activeSelf));

        Player.Touch(flaster, t.gameObject);
        Assert.False(flaster.GetComponent<BoxCollider>().enabled);
        Assert.False(f.enabled);
        Assert.Equal("ObjektiPoLicu", flaster.transform.parent.name);
        Assert.True(t.fSound.activeSelf);
        Player.Frame();
        Near(t.transform.position, flaster.transform.position);
        // The mini-game canvas is still off 0.9 s after the touch and on at 1.0 s.
        Player.Run(0.9f);
        Assert.False(canvas.enabled);

        Player.Run(0.1f);
        Assert.True(canvas.enabled);
        Assert.True(t.bandAid.activeSelf);
        Assert.True(t.pSound.activeSelf);
        Assert.All(plasters, pl => Assert.True(pl.activeSelf && R(pl).enabled));
        Assert.All(new[] { t.xray, t.laser, t.home, t.back, t.canvas }, g => Assert.False(g.activeSelf));
        Assert.All(others, o => Assert.False(ProgressTests.On(o)));
        NoErrors();
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    public void ClickingAPlasterPutsItOnGivesTheToolsBackAndFadesTheWhiteCopyUntilTheStepIsDone(int n)
    {
        Follow();
        bandAidTrigger t = Nose();
        GameObject bandACanvas = Go("bandACanvas");
        Sprite design = Art("design" + n);
        // Each n picks its own class: 1 gives bandAidChanger, 2 to 6 give bandAidChanger2 to
        // bandAidChanger6, added to the plaster with the same number.
        MonoBehaviour changer = (MonoBehaviour)plasters[n - 1].AddComponent(typeof(bandAidChanger).Assembly.GetType("bandAidChanger" + (n == 1 ? "" : n.ToString())));
        foreach ((string field, object value) in new (string, object)[] { ("flaster" + n, design), ("bandAidCanvas", canvas), ("light1", Sprite2D("whitePlaster")), ("bandACanvas", bandACanvas), ("noseScratch", t.gameObject) })
        {
            // A field a given class lacks is skipped by the null-conditional call, so one list
            // serves all six classes.
            changer.GetType().GetField(field)?.SetValue(changer, value);
        }
        Ads();
        // With razerU already true, finishing this step is expected to end in the win screen,
        // checked at the end.
        p.razerU = true;
        Player.Frame();
        Player.Touch(flaster, t.gameObject);
        Player.Run(1.05f);

        Player.Click(plasters[n - 1]);
        Assert.Same(design, R(flaster).sprite);
        Assert.False(canvas.enabled);
        Assert.All(new[] { t.xray, t.laser, t.home, t.back, t.canvas }, g => Assert.True(g.activeSelf));
        Assert.All(others, o => Assert.True(ProgressTests.On(o)));
        Assert.False(ProgressTests.On("flaster"));
        Assert.False(t.gameObject.activeSelf);
        Assert.All(plasters, pl => Assert.False(R(pl).enabled));

        Player.Run(0.55f);
        GameObject white = GameObject.Find("beliFlaster");
        Assert.NotNull(white);
        Near(flaster.transform.position, white.transform.position);
        // Each further 0.5 s the design and the white copy share one alpha, going 0.5, 0.3, then
        // 0.1.
        foreach (float alpha in new[] { 0.5f, 0.3f, 0.1f })
        {
            Player.Run(0.5f);
            Assert.Equal(alpha, R(flaster).color.a);
            Assert.Equal(alpha, R(white).color.a);
        }
        Assert.False(p.flasterUradjen);
        Player.Run(0.5f);
        // The step counts as done only at the next 0.5 s tick, and every mini-game object is
        // hidden with it.
        Assert.True(p.flasterUradjen);
        Assert.All(plasters.Concat(new[] { flaster, white, bandACanvas }), g => Assert.False(g.activeInHierarchy));
        Player.Run(1.5f);
        Assert.True(p.winS.activeSelf);
        NoErrors();
    }

    [Fact]
    public void ThePlasterOnTheTrayIsAttachedAndASecondLaterTheTraySlidesOutAndTheStepIsDone()
    {
        GameObject tray = Sprite3D("tacna");
        tray.transform.position = new Vector3(3, -2);
        Script<GUISlide>(tray, s => { s.StartPosition = new Vector3(10, -2); s.Speed = 0.5f; });
        tray.AddComponent<TacnaTrigger>();
        Player.Frame();

        Player.Touch(flaster, tray);
        Assert.Same(tray.transform, flaster.transform.parent);
        Assert.False(flaster.GetComponent<BoxCollider>().enabled);
        Player.Run(0.95f);
        Assert.False(p.flasterUradjen);
        // The tray holds still through 0.95 s; flasterUradjen is true by 1.05 s, after which
        // GUISlide moves the tray toward x = 10.
        Assert.Equal(3, tray.transform.position.x);

        Player.Run(0.1f);
        Assert.True(p.flasterUradjen);
        Player.Run(0.6f);
        Assert.InRange(tray.transform.position.x, 9.5f, 10);
        // As a child of the tray, the plaster moves with it and stays 3 units left of the tray's
        // x.
        Assert.Equal(tray.transform.position.x - 3, flaster.transform.position.x, 3);
        NoErrors();
    }
}
