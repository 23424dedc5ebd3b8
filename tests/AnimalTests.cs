/*
 * Builds the animal scenes with the Kit helpers, acts on them with clicks, drags and touches, and
 * checks which objects are active or drawn at set times. Box builds the picker scene: six picks,
 * each with its own picker script whose GameObject fields point at that animal's patient, and a
 * box whose AnimalCanvasTest gets the picker canvas, the picks and fresh objects for the rest. The
 * pulled animal and the net with its butterfly are built inside their own tests.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimalTests : Kit
{
    /// <summary>
    /// Index i is one animal across names, aliases, pickers, picks and patients; an alias is the
    /// other field name a picker script may use for that patient, and "" means it has none.
    /// </summary>
    static readonly string[] names = { "caterpillar", "lizard", "frog", "spider", "snake", "bug" }, aliases = { "", "", "zaba", "pauk", "", "" };
    static readonly Type[] pickers = { typeof(AnimalChanger), typeof(AnimalSwap1), typeof(AnimalSwap2), typeof(AnimalSwap3), typeof(AnimalSwap4), typeof(AnimalSwap5) };
    GameObject box;
    GameObject[] picks = new GameObject[6], patients = new GameObject[6];
    AnimalCanvasTest canvas;

    /// <summary>Gives every unset GameObject field its own object, named after the field.</summary>
    static void Fill(MonoBehaviour m)
    {
        foreach (var f in m.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(m) == null))
        {
            f.SetValue(m, Go(f.Name));
        }
    }

    void Box()
    {
        Go("LeviSlider");
        Sprite2D("testSwap");
        Sprite2D("testSwapBack");
        Go("bandAidCanvas", typeof(Canvas));
        Canvas picker = Go("animalCanvas", typeof(Canvas)).GetComponent<Canvas>();
        for (int i = 0; i < 6; i++)
        {
            patients[i] = Sprite2D("patient " + names[i]);
            picks[i] = Sprite2D(names[i]);
        }
        for (int i = 0; i < 6; i++)
        {
            MonoBehaviour s = (MonoBehaviour)picks[i].AddComponent(pickers[i]);
            s.GetType().GetField("animalCanvas").SetValue(s, picker);
            foreach (var f in s.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
            {
                // IndexOf gives -1 when a name is absent, so Max takes whichever array holds the
                // field name: zaba finds alias 2 and frog finds name 2, both the frog's patient; a
                // field named in neither gives -1 and throws.
                f.SetValue(s, patients[Math.Max(Array.IndexOf(names, f.Name), Array.IndexOf(aliases, f.Name))]);
            }
        }
        box = Sprite2D("box");
        canvas = Script<AnimalCanvasTest>(box, a =>
        {
            a.animalCanvas = picker;
            a.caterpillar = picks[0]; a.lizard = picks[1]; a.frog = picks[2];
            a.spider = picks[3]; a.snake = picks[4]; a.bug = picks[5];
            // Fill runs last, so the canvas and picks set above are kept.
            Fill(a);
        });
    }

    GameObject[] Tools(AnimalCanvasTest a) => new[] { a.flasteri, a.xray, a.laser, a.toyz, a.canvas, a.clamps, a.virusC, a.toyzC };

    [Theory]
    [InlineData(0)] [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)]
    public void BoxOpensThePickerASecondAfterAClickAndAChoiceShowsOnlyThatPatientAndTheTools(int choice)
    {
        Box();
        Player.Frame();
        Assert.False(canvas.animalCanvas.enabled || canvas.animalCanvass.activeSelf);
        Assert.All(picks, p => Assert.False(R(p).enabled));
        Assert.All(patients, p => Assert.False(p.activeSelf));
        Assert.All(Tools(canvas), t => Assert.False(t.activeSelf));

        Player.Click(box);
        // The picker opens between 0.95 s and 1.05 s after the click.
        Player.Run(0.95f);
        Assert.False(canvas.animalCanvass.activeSelf);
        Player.Run(0.1f);
        Assert.True(canvas.animalCanvass.activeSelf && canvas.animalCanvas.enabled && canvas.pSound.activeSelf);
        Assert.All(picks, p => Assert.True(R(p).enabled));
        Assert.False(R(box).enabled || canvas.pointerB.activeSelf);

        Player.Click(picks[choice]);
        Player.Frame();
        Assert.False(canvas.animalCanvas.enabled);
        for (int i = 0; i < 6; i++)
        {
            Assert.Equal(i == choice, patients[i].activeSelf);
            Assert.False(picks[i].activeSelf);
        }
        Assert.All(Tools(canvas), t => Assert.True(t.activeSelf));
        Assert.False(canvas.homeC.activeSelf || box.activeSelf);
        NoErrors();
    }

    [Fact]
    public void PulledAnimalMakesFacesWhileHeldAndSnapsBackOnRelease()
    {
        GameObject animal = Sprite2D("animal");
        animal.transform.position = new Vector3(1, -1, 0);
        AnimalFollowMouse a = Script<AnimalFollowMouse>(animal, Fill);
        Player.Frame();
        Assert.True(a.dramaM.activeSelf);
        Assert.False(a.dramaT.activeSelf || a.obrvaL.activeSelf || a.aSound.activeSelf || a.pointerA.activeSelf);

        // The press is 0.5 right of the centre and the drag ends at (3.5, 0), so the asserted (3,
        // 0) shows the grab offset is kept.
        Player.MouseDown(animal, ScreenAt(new Vector3(1.5f, -1, 0)));
        Player.MouseDrag(animal, ScreenAt(new Vector3(3.5f, 0, 0)));
        Player.Frame();
        Assert.Equal(new Vector3(3, 0, 0), animal.transform.position);
        Assert.False(a.dramaM.activeSelf);
        Assert.True(a.dramaT.activeSelf && a.noseM.activeSelf && a.obrvaL.activeSelf && a.obrvaD.activeSelf && a.aSound.activeSelf);
        Assert.False(a.pointerB.activeSelf);

        Player.MouseUp(animal);
        Player.Frame();
        Assert.Equal(new Vector3(1, -1, 0), animal.transform.position);
        Assert.True(a.dramaM.activeSelf);
        Assert.False(a.dramaT.activeSelf || a.obrvaL.activeSelf || a.obrvaD.activeSelf || a.aSound.activeSelf || a.pointerA.activeSelf);
        NoErrors();
    }

    [Fact]
    public void NetFollowsThePointerWhileHeldAndCatchesTheButterflyThatFliesItsLoop()
    {
        GameObject net = Sprite2D("net", "mrezica");
        net.AddComponent<InsectCatcherFollowe>();
        net.transform.position = new Vector3(-3, -3, 0);
        GameObject fly = Sprite2D("butterfly");
        Sprite[] wings = { Art("l1"), Art("l2"), Art("l3") };
        Script<ButterflyMoveTest>(fly, b => { b.leptir2 = new Vector2(2, 0); b.leptir3 = new Vector2(2, 2); b.leptiri = wings; });
        Player.Frame();

        // From here: x near 1 with the first sprite at 0.5 s, x = 2 with the second at 1.5 s, the
        // third at 2.5 s, back at the origin and hidden at 3.45 s, still hidden at 4.3 s, and
        // shown again moving right with the first sprite at 4.5 s.
        Player.Run(0.5f);
        Assert.Same(wings[0], R(fly).sprite);
        Assert.InRange(fly.transform.position.x, 0.9f, 1.1f);
        Player.Run(1.0f);
        Assert.Same(wings[1], R(fly).sprite);
        Assert.Equal(2, fly.transform.position.x, 3);
        Player.Run(1.0f);
        Assert.Same(wings[2], R(fly).sprite);
        Player.Run(0.95f);
        Assert.Equal(new Vector3(), fly.transform.position);
        Assert.False(R(fly).enabled);
        Player.Run(0.85f);
        Assert.False(R(fly).enabled);
        Player.Run(0.2f);
        Assert.True(R(fly).enabled && fly.transform.position.x > 0);
        Assert.Same(wings[0], R(fly).sprite);

        // The net is pressed 0.5 right of its centre and dragged to 0.5 right of the butterfly, so
        // it lands exactly on it; the cursor stays hidden while the net is held.
        Player.MouseDown(net, ScreenAt(new Vector3(-2.5f, -3, 0)));
        Assert.False(Cursor.visible);
        Player.MouseDrag(net, ScreenAt(fly.transform.position + new Vector3(0.5f, 0, 0)));
        Assert.Equal(fly.transform.position, net.transform.position);
        // Only the net catches: another object's touch leaves the butterfly alive, while the net's
        // touch destroys it, which its Unity-style bool conversion shows as false.
        Player.Touch(Sprite2D("hand"), fly);
        Player.Frame();
        Assert.True(fly);
        Player.Touch(net, fly);
        Player.Frame();
        Assert.False(fly);
        Player.MouseUp(net);
        Assert.True(Cursor.visible);
        NoErrors();
    }
}
