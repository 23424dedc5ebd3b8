/*
 * Builds the clamp scenes with Kit helpers, then clicks, drags and touches objects. At set times
 * it checks which objects are active, which canvases are enabled, and scales, positions and
 * sprites. Fill, Nose and Add are the shared setup: Fill gives unset fields their own objects,
 * Nose builds the scene around a BigNoseTrigger, and Add attaches a script with given field
 * values. Six reads a script's six numbered fields, and Colliders reports the colliders that the
 * clamp choice turns off and back on.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ClampTests : Kit
{
    /// <summary>
    /// These are the sprite names of the six clamp choices; Nose puts choice i into the field
    /// clamps(i+1).
    /// </summary>
    static readonly string[] choices = { "ClampsNormal", "ClampsZelene", "ClampsBijele", "ClampsSive", "ClampsOrange", "ClampsPink" };

    /// <summary>Gives each empty GameObject or Canvas field its own object, named prefix + field.</summary>
    static void Fill(MonoBehaviour s, string prefix)
    {
        // Only public fields that are still null get an object, so values set earlier in a setup
        // are kept and fields of other types stay null; the prefix keeps the objects of different
        // scripts apart, as in b1.bigNose and bn.bigNose.
        foreach (FieldInfo f in s.GetType().GetFields().Where(f => f.GetValue(s) == null))
        {
            if (f.FieldType == typeof(GameObject))
            {
                f.SetValue(s, Go(prefix + f.Name));
            }
            else if (f.FieldType == typeof(Canvas))
            {
                f.SetValue(s, Go(prefix + f.Name, typeof(Canvas)).GetComponent<Canvas>());
            }
        }
    }

    static GameObject[] Six(MonoBehaviour s, string field)
    {
        // Reads field1 to field6 by name, so Six(t, "clamps") gives clamps1 to clamps6; a missing
        // field makes GetField give null and throws, and a field that is not a GameObject fails
        // the cast.
        return Enumerable.Range(1, 6).Select(i => (GameObject)s.GetType().GetField(field + i).GetValue(s)).ToArray();
    }

    [Fact]
    public void TappingTheBoxOpensTheMouthSlidesTheClampsInAndPlaysTheZoomToTheClampPanel()
    {
        GameObject box = Sprite2D("box");
        GameObject pointer = Go("BoxPointer");
        BigNoseTrigger1 t = Script<BigNoseTrigger1>(box, b =>
        {
            b.box = box;
            b.clamps1 = Go("clampsL");
            b.clamps5 = Go("clampsR");
            Fill(b, "b1.");
        });
        Script<GUISlide>(t.clamps1, s => { s.EndPosition = new Vector3(-4, 0); s.Speed = 0.5f; });
        // The left clamp starts at x = -10 and slides toward -4, which puts it between -4.5 and -4
        // by 0.65 s.
        t.clamps1.transform.position = new Vector3(-10, 0);
        Script<GUISlide>(t.clamps5, s => { s.EndPosition = new Vector3(4, 0); s.Speed = 0.5f; });
        Player.Frame();

        Player.Click(box);
        Player.Click(box);
        Assert.False(R(box).enabled || t.ustaN.activeSelf || pointer.activeSelf);
        Assert.True(t.ustaX.activeSelf && t.dogSound.activeSelf);
        // From the clicks: the left clamp near -4 at 0.65 s, the mouth closed at 0.75 s, clamps2
        // and clamps6 replacing 1 and 5 at 0.85 s, the big nose at scale 6 at 1.05 s, the big eye
        // at 6.7 at 1.35 s, the nose at 5.7 at 1.65 s, and the clamp panel at 2.05 s.
        Player.Run(0.65f);
        Assert.InRange(t.clamps1.transform.position.x, -4.5f, -4f);
        Player.Run(0.1f);
        Assert.True(t.clamps1.activeSelf && t.ustaN.activeSelf && !t.ustaX.activeSelf);
        Player.Run(0.1f);
        Assert.False(t.clamps1.activeSelf || t.clamps5.activeSelf);
        Assert.True(t.clamps2.activeSelf && t.clamps6.activeSelf && t.eyes2.activeSelf && !t.bigNose.activeSelf);
        Player.Run(0.2f);
        Assert.True(t.bigNose.activeSelf && t.bigEye.activeSelf && t.clamps3.activeSelf && !t.clamps2.activeSelf);
        Assert.Equal(new Vector3(6, 6, 6), t.bigNose.transform.localScale);
        Player.Run(0.3f);
        Assert.Equal(new Vector3(6.7f, 6.7f, 6.7f), t.bigEye.transform.localScale);
        Player.Run(0.3f);
        Assert.Equal(new Vector3(5.7f, 5.7f, 5.7f), t.bigNose.transform.localScale);
        Assert.True(box.activeSelf && !t.clampsC.activeSelf);

        Player.Run(0.4f);
        Assert.True(t.clampsC.activeSelf && t.clampsCC.enabled && t.windowSound.activeSelf && t.krmelje.activeSelf);
        Assert.All(Six(t, "clamp"), c => Assert.True(c.activeSelf));
        Assert.False(box.activeSelf);
        NoErrors();
    }

    [Fact]
    public void ClampTestShowsTheClampsAndTheMediumNoseTwoSecondsAfterAClickAndHidesItself()
    {
        GameObject button = Sprite2D("clampTest");
        // medNose is switched off after Fill, so the test can see the click turn it on.
        ClampTest c = Script<ClampTest>(button, s => { Fill(s, "ct."); s.medNose.SetActive(false); });
        Player.Frame();

        Player.Click(button);
        // The checks at 1.9 s and 2.05 s bracket the two-second delay.
        Player.Run(1.9f);
        Assert.False(c.clamps.activeSelf || c.medNose.activeSelf || c.pointerC.activeSelf || !button.activeSelf);
        Player.Run(0.15f);
        Assert.True(c.clamps.activeSelf && c.medNose.activeSelf && c.pointerC.activeSelf && c.isSelectedd);
        Assert.False(c.anmP.activeSelf || c.dramaT.activeSelf || button.activeSelf);
        NoErrors();
    }

    [Fact]
    public void ClampFollowsWhileHeldWithTheMouthOpenSnapsBackOnReleaseAndStaysSelectedForASecond()
    {
        Vector3 spawn = new Vector3(2, -1);
        GameObject clamp = Sprite2D("Clamps", "clamps");
        clamp.transform.position = spawn;
        GameObject pointer = Go("ClampsPointer");
        ClampFollowMouse f = Script<ClampFollowMouse>(clamp, s => { s.mouthN = Go("mouthN"); s.mouthX = Go("mouthX"); });
        Player.Frame();

        // The press is at the clamp's own centre, so there is no grab offset and the drag puts it
        // exactly on (-1, 2).
        Player.MouseDown(clamp, ScreenAt(spawn));
        Assert.True(f.isSelected && f.mouthX.activeSelf && !f.mouthN.activeSelf);
        Player.MouseDrag(clamp, ScreenAt(new Vector3(-1, 2)));
        Assert.Equal(new Vector3(-1, 2), clamp.transform.position);
        Player.MouseUp(clamp);
        Assert.Equal(spawn, clamp.transform.position);
        Assert.False(pointer.activeSelf || f.mouthX.activeSelf || !f.mouthN.activeSelf);
        // The selection outlasts the release by about a second: still set at 0.9 s and gone by
        // 1.05 s.
        Player.Run(0.9f);
        Assert.True(f.isSelected);
        Player.Run(0.15f);
        Assert.False(f.isSelected);

        // The second round shows that the second counts from the last release: 1.5 s after the
        // click, the clamp, held since 0.5 s, is still selected, and it clears 1.05 s after it is
        // let go.
        Player.Click(clamp);
        Player.Run(0.5f);
        Player.MouseDown(clamp, ScreenAt(spawn));
        Player.Run(1f);
        Assert.True(f.isSelected);
        Player.MouseUp(clamp);
        Player.Run(1.05f);
        Assert.False(f.isSelected);
        NoErrors();
    }

    /// <summary>The clamp scene: the tools, the two mini-games, the nose trigger and its choices.</summary>
    static BigNoseTrigger Nose()
    {
        Tools();
        foreach (string n in new[] { "Pumpica", "razer", "ObjMiniGame", "ObjMiniGame2" })
        {
            Sprite2D(n);
        }
        Sprite3D("vacuumcleaner");
        Go("PopUpWindow3");
        return Script<BigNoseTrigger>(Sprite2D("BigNoseTrigger"), b =>
        {
            b.leftC = Sprite2D("Leva");
            b.rightC = Sprite2D("Desna");
            for (int i = 0; i < 6; i++)
            {
                typeof(BigNoseTrigger).GetField("clamps" + (i + 1)).SetValue(b, Sprite2D(choices[i]));
            }
            Fill(b, "bn.");
        });
    }

    static bool[] Colliders()
    {
        // Gives nine flags in a fixed order: five BoxCollider2D, three 3D BoxCollider, then the
        // Collider2D on Capsule; each lookup is used without a null check, so every name must be
        // present.
        return new[] { "XrayItem", "Pumpica", "razer", "ObjMiniGame", "ObjMiniGame2" }.Select(n => GameObject.Find(n).GetComponent<BoxCollider2D>().enabled)
            .Concat(new[] { "flaster", "stapici", "vacuumcleaner" }.Select(n => GameObject.Find(n).GetComponent<BoxCollider>().enabled))
            .Append(GameObject.Find("Capsule").GetComponent<Collider2D>().enabled).ToArray();
    }

    [Fact]
    public void ClampsEnteringShowTheMediumNosesThenTheBigNoseThenTheClampChoiceWithTheSceneSwitchedOff()
    {
        BigNoseTrigger t = Nose();
        GameObject clamps = Sprite2D("Clamps", "clamps");
        Player.Frame();
        // A touch by another object, the swab, starts nothing, even after 2 s.
        Player.Touch(Sprite2D("swab"), t.gameObject);
        Player.Run(2f);
        Assert.False(t.mediumN2.activeSelf || t.bigNose.activeSelf || t.clampCanvas.enabled);

        Player.Touch(clamps, t.gameObject);
        // After the clamps touch: mediumN2 at 0.42 s, mediumN3 at 0.52 s, the big nose at 0.62 s,
        // and the clamp choice at 1.52 s with every scene collider off.
        Player.Run(0.42f);
        Assert.True(t.mediumN2.activeSelf && t.dd.activeSelf && !t.mediumN3.activeSelf);
        Assert.False(clamps);
        Player.Run(0.1f);
        Assert.True(t.mediumN3.activeSelf && t.dd2.activeSelf && t.ld2.activeSelf);
        Assert.False(t.dd.activeSelf || t.bigNose.activeSelf);
        Player.Run(0.1f);
        Assert.True(t.bigNose.activeSelf && t.leftC.activeSelf && t.flaster.activeSelf && t.slider.activeSelf);
        Assert.False(t.mediumN.activeSelf || t.mediumN3.activeSelf || t.pointerC.activeSelf || t.clampCanvas.enabled);

        Player.Run(0.9f);
        Assert.True(t.clampCanvas.enabled && t.pSound.activeSelf);
        Assert.All(Six(t, "clamps"), c => Assert.True(c.activeSelf));
        Assert.False(t.flasteri.activeSelf || t.canvas.activeSelf || t.homeC.activeSelf || t.GetComponent<BoxCollider2D>().enabled);
        Assert.All(Colliders(), Assert.False);
        NoErrors();
    }

    static MonoBehaviour Add(GameObject go, Type type, params object[] fields)
    {
        // The object is off while the script is added and its fields are set, so they are in place
        // once it is active again; fields come in name and value pairs, so an odd count reads past
        // the end and throws.
        go.SetActive(false);
        MonoBehaviour s = (MonoBehaviour)go.AddComponent(type);
        for (int i = 0; i < fields.Length; i += 2)
        {
            type.GetField((string)fields[i]).SetValue(s, fields[i + 1]);
        }
        go.SetActive(true);
        return s;
    }

    [Theory]
    [InlineData(typeof(ClampsChanger))]
    [InlineData(typeof(ClampsChanger1))]
    [InlineData(typeof(ClampCanvasShutter))]
    public void ChoosingClampsOrClosingTheChoiceClosesItAndGivesTheSceneBack(Type kind)
    {
        BigNoseTrigger t = Nose();
        bool shut = kind == typeof(ClampCanvasShutter);
        GameObject choice = shut ? Sprite2D("closeClamps") : t.clamps1;
        Sprite d = Art("clampD"), l = Art("clampL");
        // The shutter gets the six choices and the canvas; a changer gets its two sprites, the
        // canvas as bandAidCanvas and the canvas's GameObject as clampCanvas.
        Add(choice, kind, shut
            ? Six(t, "clamps").SelectMany((c, i) => new object[] { "clamps" + (i + 1), c }).Concat(new object[] { "clampCanvas", t.clampCanvas }).ToArray()
            : new object[] { "clamps1D", d, "clamps1L", l, "bandAidCanvas", t.clampCanvas, "clampCanvas", t.clampCanvas.gameObject });
        Player.Frame();
        Player.Touch(Sprite2D("Clamps", "clamps"), t.gameObject);
        // By 1.55 s the choice is open, just past the 1.52 s seen in the test above.
        Player.Run(1.55f);

        Player.Click(choice);
        Assert.False(t.clampCanvas.enabled);
        Assert.All(Six(t, "clamps"), c => Assert.False(c.activeSelf));
        Assert.True(t.flasteri.activeSelf && t.canvas.activeSelf && t.homeC.activeSelf);
        Assert.All(Colliders(), Assert.True);
        // A changer puts clamps1L on the left clamp and clamps1D on the right one; the shutter
        // leaves both without a sprite.
        Assert.Same(shut ? null : l, R(t.leftC).sprite);
        Assert.Same(shut ? null : d, R(t.rightC).sprite);
        // Only the shutter leaves the canvas object active; the changers switch it off.
        Assert.Equal(shut, t.clampCanvas.gameObject.activeSelf);
        // Only ClampsChanger leaves PopUpWindow3 unfindable by name.
        Assert.Equal(kind != typeof(ClampsChanger), GameObject.Find("PopUpWindow3") != null);
        NoErrors();
    }

    [Theory]
    [InlineData(typeof(ClampsChanger2))]
    [InlineData(typeof(ClampsChanger3))]
    public void ClampsChanger2And3PutOneSpriteOnBothClampsAndCloseTheChoice(Type kind)
    {
        GameObject clampD = Sprite2D("clampD"), clampL = Sprite2D("clampL"), canvas = Go("canvasC"), choice = Sprite2D("choice");
        Sprite blue = Art("blue");
        Add(choice, kind, "clamps1D", blue, "clampD", clampD, "clampL", clampL, "canvasC", canvas);
        Player.Frame();

        Player.Click(choice);
        // Both clamps get the one clamps1D sprite, unlike the separate left and right sprites of
        // the changers above.
        Assert.Same(blue, R(clampD).sprite);
        Assert.Same(blue, R(clampL).sprite);
        Assert.False(canvas.activeSelf);
        NoErrors();
    }
}
