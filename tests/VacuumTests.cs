/*
 * Tests for the vacuum tool and its toy-clearing rooms, built from Kit helpers and driven by the
 * Player's simulated frames, mouse events and touches. Vacuum creates the hose sprites and both
 * mouth objects before attaching vacuumCleanerFollow, and keeps them in fields so the tests can
 * check them after input. Room puts a CanvasTrigger into its opened state, and Toys makes sprites
 * that each carry one toy script. The first two tests cover dragging and the locked state. The
 * last two count vacuumed toys through v.ocisceno and check when each room closes and which tool
 * colliders come back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class VacuumTests : Kit
{
    /// <summary>
    /// xUnit makes a new instance for each test, so these are set again by every Vacuum call and
    /// hold only that test's objects.
    /// </summary>
    GameObject pl, pd, mouthN, mouthX;
    /// <summary>
    /// Where the vacuum is placed, and where the first test expects it to settle again within two
    /// seconds of release.
    /// </summary>
    static readonly Vector3 spawn = new Vector3(5.72f, 0.28f);

    vacuumCleanerFollow Vacuum()
    {
        pl = Sprite2D("VacuumPL");
        pd = Sprite2D("VacuumPD");
        mouthN = Go("mouthN");
        mouthX = Go("mouthX");
        GameObject vac = Sprite3D("vacuumcleaner");
        vac.transform.position = spawn;
        // The configure callback fills the script's fields before the first frame. uSound exists
        // only through v.uSound, so the tests read it from there.
        return Script<vacuumCleanerFollow>(vac, v => { v.uSound = Go("uSound"); v.mouthN = mouthN; v.mouthX = mouthX; });
    }

    /// <summary>A toy room as the scene holds it; the test opens it as the game would have.</summary>
    static CanvasTrigger Room(string name)
    {
        CanvasTrigger room = Script<CanvasTrigger>(Sprite2D(name), c =>
        {
            c.miniGameCanvas = Go(name + "Canvas", typeof(Canvas)).GetComponent<Canvas>();
            c.boy = Sprite2D("boy"); c.test = Sprite2D("test"); c.drama = Sprite2D("drama"); c.fml = Sprite2D("fml");
            c.laser = Sprite2D("laser"); c.miniGameSound = Go("miniGameSound");
            c.home = Go("home"); c.back = Go("back"); c.canvas = Go("canvas");
        });
        // One frame runs before the opened state is set. What the tests then see is that state,
        // not whatever the room's first frame left behind.
        Player.Frame();
        room.miniGameCanvas.enabled = true;
        room.home.SetActive(false); room.back.SetActive(false); room.canvas.SetActive(false);
        // IskljuciCol is called directly as the last step of the opened state. The later tests
        // check that tool colliders such as XrayItem's and Lenses' are enabled again once a room
        // closes.
        room.IskljuciCol();
        return room;
    }

    static GameObject[] Toys<T>(params string[] names) where T : MonoBehaviour
    {
        // ToArray is needed because Select is lazy. Without it, each enumeration would create a
        // fresh set of sprites, and the tests' indexes would point at objects nothing else refers
        // to.
        return names.Select(n => { GameObject t = Sprite2D(n); Script<T>(t); return t; }).ToArray();
    }

    [Fact]
    public void VacuumShowsItsHoseAndOpensTheMouthWhileHeldFollowsThePointerAndEasesBack()
    {
        vacuumCleanerFollow v = Vacuum();
        Player.Frame();
        // Before any input, the expected idle state is both hose sprites hidden, the closed mouth
        // shown, and the open mouth and sound off.
        Assert.False(R(pl).enabled || R(pd).enabled);
        Assert.True(mouthN.activeSelf);
        Assert.False(mouthX.activeSelf || v.uSound.activeSelf);

        Player.MouseDown(v.gameObject, ScreenAt(spawn));
        Assert.True(R(pl).enabled && R(pd).enabled);
        Assert.False(mouthN.activeSelf);
        Assert.True(mouthX.activeSelf);
        Player.MouseDrag(v.gameObject, ScreenAt(new Vector3(1, -2)));
        // The drag puts the vacuum exactly at the pointer's world point, (1, -2), with no easing
        // while it is held.
        Assert.Equal(new Vector3(1, -2), v.transform.position);

        Player.MouseUp(v.gameObject);
        Assert.False(R(pl).enabled || R(pd).enabled || mouthX.activeSelf);
        Assert.True(mouthN.activeSelf && Cursor.visible);
        Player.Frame();
        // One frame after release the vacuum has moved off (1, -2) but has not reached spawn, so
        // it eases back. The two-second run that follows must be long enough for it to arrive
        // exactly.
        Assert.NotEqual(spawn, v.transform.position);
        Player.Run(2);
        Assert.Equal(spawn, v.transform.position);
        NoErrors();
    }

    [Fact]
    public void ALockedVacuumOnlyLogs()
    {
        vacuumCleanerFollow v = Vacuum();
        // Adding ItemController with freeO set is what puts the vacuum in the locked state for
        // this test.
        Script<ItemController>(v.gameObject, i => i.freeO = Go("freeO"));
        Player.Frame();
        Player.MouseDown(v.gameObject, ScreenAt(spawn));
        Player.MouseDrag(v.gameObject, ScreenAt(new Vector3(1, -2)));
        Player.MouseUp(v.gameObject);
        // Press, drag and release each log Zakljucano once, giving three. The vacuum neither moves
        // nor shows its hose or open mouth.
        Assert.Equal(3, Player.Log.Count(l => l == "Zakljucano"));
        Assert.False(R(pl).enabled || mouthX.activeSelf);
        Assert.Equal(spawn, v.transform.position);
        NoErrors();
    }

    [Fact]
    public void TheHeldHandleVacuumsTheFourToysAndTheRoomClosesOneAndAHalfSecondsAfterTheLast()
    {
        Tools();
        vacuumCleanerFollow v = Vacuum();
        CanvasTrigger room = Room("ObjMiniGame");
        // The vacuum renderer is hidden as it would be while a room is open. The test expects the
        // room's closing to enable it again.
        R(v.gameObject).enabled = false;
        GameObject toyz = Go("toyz"), usisivac = Go("usisivac"), vacuumD = Go("vacuumD"), ctrl = Go("toyzControl");
        GameObject[] toys = Toys<ToyDestroyCS>("kanta", "lego", "duck", "pegla");
        Script<GOTOVO2CS>(ctrl, g =>
        {
            g.miniGameCanvas2 = room.miniGameCanvas; g.toyz = toyz; g.cleaner = Sprite2D("cleaner");
            g.uSound = Go("toyzSound"); g.vacuumD = vacuumD;
        });
        GameObject handle = Sprite2D("handle", "vacuum");
        CanvasVacuumFollow h = Script<CanvasVacuumFollow>(handle, c => c.uSound = Go("handleSound"));
        Player.Frame();
        Assert.False(h.uSound.activeSelf);

        Player.MouseDown(handle, ScreenAt(new Vector3()));
        Assert.True(h.uSound.activeSelf);
        Player.MouseDrag(handle, ScreenAt(new Vector3(2, 1)));
        // Each of the first three toys is touched twice. The count still rises by exactly one per
        // toy, so a repeat touch on an already destroyed toy adds nothing: after the loop
        // v.ocisceno is 3.
        for (int i = 0; i < 3; i++)
        {
            Player.Touch(handle, toys[i]);
            Player.Touch(handle, toys[i]);
            Assert.True(toys[i].GetComponent<ToyDestroyCS>().GetIsDestroyed());
            Assert.False(R(toys[i]).enabled);
            Assert.Equal(i + 1, v.ocisceno);
        }
        // The room's home, back and canvas objects are expected to be active already after three
        // toys, before the fourth is touched.
        Assert.True(room.home.activeSelf && room.back.activeSelf && room.canvas.activeSelf);
        Player.Run(2);
        // Two seconds with only three toys done: the controller still exists and the canvas stays
        // enabled, so closing waits for the fourth toy. A destroyed UnityEngine.Object converts to
        // false, which is how ctrl is checked.
        Assert.True(ctrl && room.miniGameCanvas.enabled);

        Player.Touch(handle, toys[3]);
        Player.MouseUp(handle);
        // On release the handle jumps straight back to its start, (0, 0, 0), and its sound stops.
        Assert.Equal(new Vector3(), handle.transform.position);
        Assert.False(h.uSound.activeSelf);
        Player.Run(1.4f);
        Assert.True(ctrl && usisivac.activeSelf && !R(v.gameObject).enabled);
        Player.Run(0.2f);
        // The controller survives 1.4 s after the last toy and is gone by 1.6 s, which brackets
        // the one-and-a-half-second close. At that point the canvas, usisivac, vacuumD and toyz
        // are all off.
        Assert.False(ctrl);
        Assert.False(room.miniGameCanvas.enabled || usisivac.activeSelf || vacuumD.activeSelf || toyz.activeSelf);
        Assert.True(R(v.gameObject).enabled);
        Assert.True(GameObject.Find("XrayItem").GetComponent<BoxCollider2D>().enabled);
        NoErrors();
    }

    [Fact]
    public void EachRoomTakesOnlyItsOwnHandleAndTheEighthToyMarksTheVacuumStepDone()
    {
        ProgressControl progress = Tools();
        // razerU is set before play. At the end this test expects the win screen and one
        // interstitial.
        progress.razerU = true;
        AdMobPlugin ads = Ads();
        vacuumCleanerFollow v = Vacuum();
        Room("ObjMiniGame");
        CanvasTrigger room2 = Room("ObjMiniGame2");
        R(v.gameObject).enabled = false;
        GameObject[] first = Toys<ToyDestroyCS>("kanta", "lego", "duck", "pegla");
        GameObject[] second = Toys<RadiMajkuTi>("kanta2", "lego2", "duck2", "pegla2");
        GameObject extra = Toys<RadiMajkuTi1>("igracka")[0], ctrl = Go("toyz2Control");
        Script<ToyzGotovo>(ctrl, g =>
        {
            g.miniGameCanvas2 = room2.miniGameCanvas; g.toyz = Go("toyz2"); g.cleaner = Sprite2D("cleaner");
            g.uSound = Go("toyzSound"); g.vacuumD = Go("vacuumD");
        });
        GameObject h1 = Sprite2D("handle", "vacuum"), h2 = Sprite2D("handle2", "vacuum2");
        Player.Frame();

        // Cross-checks: handle2 on a first-room toy, and handle on a second-room toy and on the
        // extra toy. None of these may destroy anything or raise the count.
        Player.Touch(h2, first[0]);
        Player.Touch(h1, second[0]);
        Player.Touch(h1, extra);
        Assert.False(first[0].GetComponent<ToyDestroyCS>().isDestroyed || second[0].GetComponent<RadiMajkuTi>().isDestroyed || extra.GetComponent<RadiMajkuTi1>().isDestroyed);
        Assert.Equal(0, v.ocisceno);

        foreach (GameObject t in first) Player.Touch(h1, t);
        // The extra toy falls only to handle2. After it, v.ocisceno is still 4, from the first
        // room's toys alone, so the extra toy is not counted there.
        Player.Touch(h2, extra);
        Assert.True(extra.GetComponent<RadiMajkuTi1>().isDestroyed);
        Assert.True(room2.home.activeSelf);
        Assert.Equal(4, v.ocisceno);
        // Three second-room toys bring the total to seven and leave usisivacU false. The fourth,
        // the eighth counted toy overall, sets it.
        foreach (GameObject t in second.Take(3)) Player.Touch(h2, t);
        Assert.False(progress.usisivacU);
        Player.Touch(h2, second[3]);
        Assert.True(progress.usisivacU);

        // 1.6 s covers the close delay after the last toy. The test expects the win screen,
        // exactly one interstitial, the controller destroyed and the Lenses collider re-enabled.
        Player.Run(1.6f);
        Assert.True(progress.winS.activeSelf);
        Assert.Equal(1, ads.interstitialsShown);
        Assert.False(ctrl);
        Assert.False(room2.miniGameCanvas.enabled);
        Assert.True(R(v.gameObject).enabled);
        Assert.True(GameObject.Find("Lenses").GetComponent<BoxCollider2D>().enabled);
        NoErrors();
    }
}
