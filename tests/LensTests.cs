/*
 * Tests the lens stage. Clicking Lenses slides the lens panels in and turns the other tools'
 * colliders off; four lenses on the right eye count up and hand off to the left eye, and four on
 * the left eye end the stage. Scene builds the panels with MoveTowards parked at Out, two
 * LensCounter panels, the Dioptrija on Lenses, and the two eye triggers wired to shared counters
 * and pointers. Collider reads either kind of collider on a named object, and DragAndRelease
 * checks the five draggable lens scripts one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LensTests : Kit
{
    /// <summary>
    /// Panels rest at Out (x 8) and slide in to In (x 2) in world space.
    /// </summary>
    static readonly Vector3 In = new Vector3(2, 0, 0), Out = new Vector3(8, 0, 0);
    /// <summary>
    /// These are the same names Tools creates as 2D sprites.
    /// </summary>
    static readonly string[] ToolNames = { "XrayItem", "Pipeta", "Capsule", "spric", "pasta", "testSwap", "testSwapBack", "tuferi", "ZeniceObj", "Lenses" };
    ProgressControl progress;
    Dioptrija dio;
    LensTrigger right;
    LensTrigger1 left;
    GameObject desni, levi;

    static GameObject Panel(string name)
    {
        GameObject go = Go(name, typeof(SpriteRenderer));
        Script<MoveTowards>(go, m => { m.target = Out; m.endP = In; });
        go.transform.position = Out;
        return go;
    }

    static GameObject Counter(string name)
    {
        GameObject go = Panel(name);
        Script<LensCounter>(go, c => { c.sprite1 = Art("v1"); c.sprite2 = Art("v2"); c.sprite3 = Art("v3"); c.sprite4 = Art("v4"); });
        return go;
    }

    void Scene()
    {
        progress = Tools();
        GameObject vidT = Counter("vidT"), vidT2 = Counter("vidT2"), tray = Panel("lensTray");
        GameObject sociva = Panel("sociva"), sociva2 = Panel("sociva2");
        GameObject pointerD = Go("pointerD"), pointerL = Go("pointerL");
        // Only the right-eye pointer starts out shown.
        pointerL.SetActive(false);
        dio = Script<Dioptrija>(GameObject.Find("Lenses"), d => { d.sociva = sociva; d.vidT = vidT; d.lenses = tray; });
        desni = Sprite3D("Desni");
        levi = Sprite3D("Levi");
        right = Script<LensTrigger>(desni, t =>
        {
            t.sprite1 = Art("s1"); t.sprite2 = Art("s2"); t.sprite3 = Art("s3"); t.sprite4 = Art("s4"); t.sprite5 = Art("s5");
            t.desni = desni; t.vidT = vidT; t.sociva = sociva; t.vidT2 = vidT2; t.sociva2 = sociva2;
            t.pointerD = pointerD; t.pointerL = pointerL;
        });
        left = Script<LensTrigger1>(levi, t =>
        {
            t.sprite1 = Art("s1"); t.sprite2 = Art("s2"); t.sprite3 = Art("s3"); t.sprite4 = Art("s4");
            // The left trigger's desni field holds the Levi object and its levi field holds the
            // Desni object; it counts on the second counter and the lens tray.
            t.desni = levi; t.levi = desni; t.vidT = vidT2; t.sociva = sociva2; t.lenses = tray;
            t.pointerL = pointerL; t.pointerD = pointerD;
        });
        Player.Frame();
    }

    static GameObject Lens(int i)
    {
        // Each call makes a fresh 3D sprite, tagged lens1 to lens5 by i.
        return Sprite3D("lens" + i, "lens" + i);
    }

    static bool Collider(string name)
    {
        GameObject go = GameObject.Find(name);
        // A 2D collider is read when present; GameObject.Find returns null for inactive objects,
        // so calling this on one fails.
        return go.GetComponent<BoxCollider2D>() != null ? go.GetComponent<BoxCollider2D>().enabled : go.GetComponent<BoxCollider>().enabled;
    }

    [Fact]
    public void ClickOnLensesSlidesThePanelsInAndTurnsTheOtherToolsOff()
    {
        Scene();
        Player.Click(GameObject.Find("Lenses"));
        Player.Run(1.05f);
        Assert.Equal(In, dio.sociva.transform.position);
        Assert.Equal(In, dio.vidT.transform.position);
        Assert.Equal(In, dio.lenses.transform.position);
        Assert.All(ToolNames, n => Assert.False(Collider(n)));
        Assert.False(Collider("flaster"));
        Assert.False(Collider("stapici"));
        NoErrors();
    }

    [Fact]
    public void ClickOnLensesInASceneWithoutSomeToolsTurnsTheOthersOff()
    {
        Scene();
        foreach (string n in ToolNames.Take(5))
        {
            // Only the first five tools are turned off, and the checks skip them because Collider
            // cannot find inactive objects.
            GameObject.Find(n).SetActive(false);
        }
        Player.Click(GameObject.Find("Lenses"));
        Assert.All(ToolNames.Skip(5), n => Assert.False(Collider(n)));
        Assert.False(Collider("flaster"));
        NoErrors();
    }

    void DragAndRelease<T>(Vector2 slot) where T : MonoBehaviour
    {
        GameObject tray = Go("tray" + typeof(T).Name);
        tray.transform.position = new Vector3(3, 0, 0);
        // The lens is named after its script type and sits at its slot under a tray at (3, 0, 0).
        GameObject lens = Child(tray, typeof(T).Name, typeof(SpriteRenderer), typeof(BoxCollider));
        lens.transform.localPosition = slot;
        GameObject pointer = Go("pointer");
        // Each lens script has a field named pointer, and reflection lets one generic helper set
        // it.
        Script<T>(lens, s => typeof(T).GetField("pointer").SetValue(s, pointer));
        Player.Frame();
        Assert.False(pointer.activeSelf);

        // The press lands on the lens's own position, so the drag puts the lens right on (0, -3,
        // 0).
        Player.MouseDown(lens, ScreenAt(lens.transform.position));
        Assert.True(pointer.activeSelf);
        Player.MouseDrag(lens, ScreenAt(new Vector3(0, -3, 0)));
        Assert.Equal(new Vector3(0, -3, 0), lens.transform.position);
        Player.MouseUp(lens);
        Assert.False(pointer.activeSelf);
        Player.Run(0.3f);
        // With the tray at y 0, world y equals the slot's y; 0.3 s after release the lens sits
        // between -2.9 and -1 as it eases back up from -3.
        Assert.InRange(lens.transform.position.y, -2.9f, -1f);
        Player.Run(2f);
        // After two more seconds the lens is back exactly at its slot.
        Assert.Equal((Vector3)slot, lens.transform.localPosition);
    }

    [Fact]
    public void EachLensShowsItsPointerWhileDraggedAndEasesBackToItsSlot()
    {
        // The slots step down the tray by about 0.8 per lens, from y 1.05 to -2.1.
        DragAndRelease<LensFollowMouse>(new Vector2(0.09f, 1.05f));
        DragAndRelease<LensFollowMouse1>(new Vector2(0.09f, 0.22f));
        DragAndRelease<LensFollowMouse2>(new Vector2(0.09f, -0.52f));
        DragAndRelease<LensFollowMouse3>(new Vector2(0.09f, -1.3f));
        DragAndRelease<LensFollowMouse4>(new Vector2(0.09f, -2.1f));
        NoErrors();
    }

    [Fact]
    public void FourLensesOnTheRightEyeShowAndCountThenTheLeftEyeTakesOver()
    {
        Scene();
        Player.Click(GameObject.Find("Lenses"));
        Player.Run(1f);
        for (int i = 1; i <= 4; i++)
        {
            // The i-th lens sets the eye's sprite to s followed by i and the counter's sprite to v
            // followed by i.
            Player.Touch(Lens(i), desni);
            Player.Frame();
            Assert.Equal("s" + i, R(desni).sprite.name);
            Assert.Equal("v" + i, R(right.vidT).sprite.name);
        }
        Assert.False(right.pointerD.activeSelf);
        // The left eye's collider turns on between 1.4 and 1.5 s after the fourth lens.
        Player.Run(1.4f);
        Assert.False(Collider("Levi"));
        Player.Run(0.1f);
        Assert.True(Collider("Levi"));
        Assert.False(Collider("Desni"));
        Assert.True(right.pointerL.activeSelf);
        // About a second later, the right panels are back at Out and the left ones are at In.
        Player.Run(1.05f);
        Assert.Equal(Out, right.vidT.transform.position);
        Assert.Equal(Out, right.sociva.transform.position);
        Assert.Equal(In, right.vidT2.transform.position);
        Assert.Equal(In, right.sociva2.transform.position);
        NoErrors();
    }

    [Fact]
    public void FourLensesOnTheLeftEyeFinishTheLensTest()
    {
        Scene();
        Player.Click(GameObject.Find("Lenses"));
        Player.Run(1f);
        // Enabled by hand to skip the hand-off and go straight to the left eye.
        levi.GetComponent<BoxCollider>().enabled = true;
        for (int i = 1; i <= 4; i++)
        {
            Player.Touch(Lens(i), levi);
            Player.Frame();
            Assert.Equal("s" + i, R(levi).sprite.name);
            Assert.Equal("v" + i, R(left.vidT).sprite.name);
        }
        Player.Run(1.4f);
        Assert.True(levi.activeSelf);
        Player.Run(0.1f);
        Assert.False(desni.activeSelf);
        Assert.False(levi.activeSelf);
        // pointerD has been destroyed, so its Unity bool is false.
        Assert.False(left.pointerD);
        Assert.Null(GameObject.Find("Lenses").GetComponent<BoxCollider2D>());
        // Lenses is skipped because its BoxCollider2D has been removed and, built by Sprite2D, it
        // has no BoxCollider for Collider to fall back to.
        Assert.All(ToolNames, n => Assert.True(n == "Lenses" || Collider(n)));
        Assert.True(Collider("flaster"));
        Assert.True(Collider("stapici"));
        Assert.True(progress.pumpaU);
        Player.Run(1.05f);
        Assert.Equal(Out, left.vidT.transform.position);
        Assert.Equal(Out, left.lenses.transform.position);
        NoErrors();
    }

    [Fact]
    public void LeftEyeIgnoresLensesBeforeTheHandOffAndAFifthLensKeepsTheFourthCounterSprite()
    {
        Scene();
        // Before the hand-off the left eye ignores this touch, and its counter stays at 0.
        Player.Touch(Lens(1), levi);
        Assert.Equal(0, left.vidT.GetComponent<LensCounter>().counter);
        for (int i = 1; i <= 5; i++)
        {
            Player.Touch(Lens(i), desni);
            Player.Frame();
        }
        // The fifth lens still counts and sets the eye to s5, but the counter's sprite stops at
        // v4.
        Assert.Equal(5, right.vidT.GetComponent<LensCounter>().counter);
        Assert.Equal("v4", R(right.vidT).sprite.name);
        Assert.Equal("s5", R(desni).sprite.name);
        NoErrors();
    }

    [Fact]
    public void ContactsDuringTheWaitDoNotStartASecondHandOff()
    {
        Scene();
        for (int i = 1; i <= 4; i++)
        {
            Player.Touch(Lens(i), desni);
        }
        Player.Run(0.5f);
        // An extra contact comes halfway through the wait; the panels must still end as after a
        // single hand-off, with the right ones at Out and the left ones at In.
        Player.Touch(Sprite3D("finger"), desni);
        Player.Run(2.1f);
        Assert.Equal(Out, right.vidT.transform.position);
        Assert.Equal(In, right.vidT2.transform.position);
        NoErrors();
    }
}
