/*
 * Tests for the x-ray scanner tool, the trigger that opens the x-ray game, and the six-film
 * counting game inside it. The constructor builds a fresh treatment scene for each test: Tools'
 * objects, the XrayItem scanner with XrayTestFollow, the plaster, and an XrayTrigger wired to the
 * canvas and to the objects whose states are checked. OpenXray touches the scanner to the trigger
 * and waits past the delay before the canvas opens. XrayGame then adds films, slots, Puk targets
 * and the RPB1 counter, and Drop places one film the way a player would.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class XrayTests : Kit
{
    /// <summary>
    /// These two arrays run in parallel: film i gets FilmScripts[i] and the tag Kost(i+1), and slot
    /// i gets SlotScripts[i]. Film i belongs on slot i.
    /// </summary>
    static readonly Type[] FilmScripts = { typeof(XrayFollow), typeof(XrayFollow1), typeof(XrayFollow2), typeof(XrayFollow3), typeof(XrayFollow4), typeof(XrayFollow5) };
    static readonly Type[] SlotScripts = { typeof(KostCounter), typeof(KostCounter1), typeof(KostCounter2), typeof(KostCounter3), typeof(KostCounter4), typeof(KostCounter5) };

    ProgressControl progress;
    GameObject scanner, trigger, home, back, canvas, flasteri, laser, cracks, bones, scanSound;
    XrayTestFollow scan;
    bandAidFollow plaster;
    Canvas mini;

    /// <summary>The treatment scene: the scanner is the XrayItem tool (tag "Cube"), the trigger on the patient.</summary>
    public XrayTests()
    {
        progress = Tools();
        scanner = GameObject.Find("XrayItem");
        // The tag is set on the existing XrayItem object before its script is attached.
        scanner.tag = "Cube";
        scan = Script<XrayTestFollow>(scanner, x =>
        {
            x.xrayTest = Go("xrayTest");
            x.mouthX = Go("mouthX");
            x.mouthN = Go("mouthN");
            x.xSound = Go("scanSound");
        });
        plaster = Script<bandAidFollow>(GameObject.Find("flaster"), b => b.point = Sprite2D("point"));
        trigger = Sprite2D("XrayTrigger");
        Script<XrayTrigger>(trigger, x =>
        {
            // Each chained assignment wires the trigger's field and also keeps a local reference
            // for the assertions.
            x.miniGameCanvas = mini = Go("XrayCanvas", typeof(Canvas)).GetComponent<Canvas>();
            x.flasteri = flasteri = Go("flasteri");
            x.laser = laser = Go("laser");
            x.home = home = Go("home");
            x.back = back = Go("back");
            x.canvas = canvas = Go("canvas");
            x.xSound = scanSound = Go("xraySound");
            x.posekotine = cracks = Go("Pukotine");
            x.kosti = bones = Go("Kosti");
            x.flaster1 = plaster.gameObject;
        });
        // A bare sprite the trigger is expected to hide when the x-ray opens.
        Sprite2D("XrayTrigger1");
    }

    void OpenXray()
    {
        Player.Frame();
        Player.Touch(scanner, trigger);
        // 1.05 s is just past the point where the canvas opens, which the trigger test places
        // between 0.9 s and 1.05 s after the touch.
        Player.Run(1.05f);
    }

    [Fact]
    public void ScannerPressShowsScanAndOpenMouthAndSelectionClearsAfterRelease()
    {
        Player.Frame();
        Assert.False(scan.xrayTest.activeSelf || scan.mouthX.activeSelf || scan.xSound.activeSelf);
        Player.MouseDown(scanner, ScreenAt(scanner.transform.position));
        Player.MouseDrag(scanner, ScreenAt(new Vector3(1, 1, 0)));
        Assert.True(scan.xrayTest.activeSelf && scan.mouthX.activeSelf && scan.xSound.activeSelf);
        Assert.False(scan.mouthN.activeSelf);
        Assert.Equal(new Vector3(1, 1, 0), scanner.transform.position);

        Player.MouseUp(scanner);
        Assert.False(scan.xrayTest.activeSelf || scan.mouthX.activeSelf || scan.xSound.activeSelf);
        Assert.True(scan.mouthN.activeSelf);
        Player.Run(0.15f);
        // isSelected is still true 0.15 s after release and false by 0.25 s, so clearing waits a
        // short gap.
        Assert.True(scan.isSelected);
        Player.Run(0.1f);
        Assert.False(scan.isSelected);
        Player.Run(3);
        // After three seconds the scanner is expected back at this local rest position, compared
        // exactly.
        Assert.Equal(new Vector3(5.31f, -4.119999f, 0), scanner.transform.localPosition);
        NoErrors();
    }

    [Fact]
    public void RegrabWithinTheReleaseGapKeepsTheScannerSelected()
    {
        Player.Frame();
        Player.Click(scanner);
        Player.Run(0.1f);
        // Pressing again 0.1 s after the click falls inside the release gap. The scanner stays
        // selected at 0.4 s, so the pending clear is dropped.
        Player.MouseDown(scanner, Input.mousePosition);
        Player.Run(0.3f);
        Assert.True(scan.isSelected);
        NoErrors();
    }

    [Fact]
    public void ScannerOnTheTriggerLocksToolsOpensTheXrayGameAndTheShutterGivesAllBack()
    {
        Player.Frame();
        Assert.False(mini.enabled || cracks.activeSelf);
        Player.Touch(scanner, trigger);
        // Touching the trigger immediately turns off the 2D colliders of all five listed tools and
        // the plaster's 3D BoxCollider.
        Assert.All(new[] { "XrayItem", "Pipeta", "spric", "testSwap", "Lenses" }, t => Assert.False(GameObject.Find(t).GetComponent<BoxCollider2D>().enabled));
        Assert.False(GameObject.Find("flaster").GetComponent<BoxCollider>().enabled);
        Player.Run(0.9f);
        Assert.False(mini.enabled);
        Player.Run(0.15f);
        Assert.True(mini.enabled);
        Assert.True(cracks.activeSelf && bones.activeSelf && scanSound.activeSelf);
        Assert.False(home.activeSelf || back.activeSelf || canvas.activeSelf || flasteri.activeSelf || laser.activeSelf);
        Assert.False(R(GameObject.Find("XrayTrigger1")).enabled);
        // Opening alone does not count the plaster as done unless test1 is set, as the next test
        // does.
        Assert.False(progress.flasterUradjen);

        GameObject close = Sprite2D("xrayClose");
        Script<XrayCanvasShutter>(close, s => s.xrayCanvass = mini);
        // The shutter reverses the opening: the canvas goes off, cracks and bones are hidden,
        // home, back, canvas, flasteri and laser come back, and the scanner's collider is
        // re-enabled.
        Player.Click(close);
        Assert.False(mini.enabled);
        Assert.False(cracks.activeSelf || bones.activeSelf);
        Assert.True(home.activeSelf && back.activeSelf && canvas.activeSelf && flasteri.activeSelf && laser.activeSelf);
        Assert.True(scanner.GetComponent<BoxCollider2D>().enabled);
        NoErrors();
    }

    [Fact]
    public void AChosenPlasterIsPutAwayAndCountedDoneWhenTheXrayOpens()
    {
        GameObject white = Sprite2D("beliFlaster");
        Player.Frame();
        // Setting test1 before the touch stands for a plaster already chosen, which the opening
        // then puts away and counts as done.
        plaster.test1 = true;
        Player.Touch(scanner, trigger);
        Player.Run(1.05f);
        Assert.False(plaster.gameObject.activeSelf || white.activeSelf || flasteri.activeSelf);
        Assert.True(progress.flasterUradjen);
        NoErrors();
    }

    /// <summary>
    /// Filled by XrayGame; index i holds film, slot and Puk number i+1.
    /// </summary>
    GameObject[] films = new GameObject[6], slots = new GameObject[6], puks = new GameObject[6];
    RPB1 bar;

    /// <summary>The x-ray game: six bone films, their slots and Puk targets, and the radial counter.</summary>
    GameObject XrayGame()
    {
        GameObject game = Go("XrayGame");
        for (int i = 0; i < 6; i++)
        {
            puks[i] = Go("Puk" + (i + 1));
            // All three objects for index i share x = i - 3, from -3 to 2, with the Puk at y 2,
            // the film at -3 and the slot at 1.8. A placed film is expected at its Puk, not at the
            // slot.
            puks[i].transform.position = new Vector3(i - 3, 2, 0);
            films[i] = Child(game, "film" + (i + 1), typeof(SpriteRenderer), typeof(BoxCollider));
            films[i].tag = "Kost" + (i + 1);
            films[i].transform.position = new Vector3(i - 3, -3, 0);
            films[i].AddComponent(FilmScripts[i]);
            slots[i] = Child(game, "slot" + (i + 1), typeof(BoxCollider));
            slots[i].transform.position = new Vector3(i - 3, 1.8f, 0);
            slots[i].AddComponent(SlotScripts[i]);
        }
        GameObject radial = Child(game, "RadialProgressBar", typeof(Image));
        bar = Script<RPB1>(radial, r =>
        {
            r.LoadingBar = Child(radial, "fill", typeof(Image)).transform;
            r.TextIndicator = Child(radial, "count", typeof(Text)).transform;
            r.xrayCanvas = mini;
            r.xrayC = game;
            r.broj1 = Art("1"); r.broj2 = Art("2"); r.broj3 = Art("3");
            r.broj4 = Art("4"); r.broj5 = Art("5"); r.broj6 = Art("6");
        });
        return game;
    }

    void Drop(int film, int slot)
    {
        GameObject f = films[film];
        // The drag is pressed at the film's own screen point and moved to the slot. The explicit
        // Touch supplies the contact, and the frame after release lets the placement take effect.
        Player.MouseDown(f, ScreenAt(f.transform.position));
        Player.MouseDrag(f, ScreenAt(slots[slot].transform.position));
        Player.Touch(f, slots[slot]);
        Player.MouseUp(f);
        Player.Frame();
    }

    [Fact]
    public void SixFilmsOnTheirSlotsCountToSixShowAnAdAndCloseTheXrayGame()
    {
        AdMobPlugin ads = Ads();
        GameObject game = XrayGame();
        OpenXray();
        Sprite[] numbers = { bar.broj1, bar.broj2, bar.broj3, bar.broj4, bar.broj5, bar.broj6 };
        for (int i = 0; i < 6; i++)
        {
            Drop(i, i);
            Player.Run(0.5f);
            Assert.Equal(puks[i].transform.position, films[i].transform.position);
            Assert.False(films[i].GetComponent<BoxCollider>().enabled);
            Assert.Equal(i + 1, bar.currentAmount);
            Assert.Equal((i + 1) + "/6", bar.TextIndicator.GetComponent<Text>().text);
            // After k films the bar shows k/6, the text reads "k/6", and the sprite is broj k; for
            // example three films give a fill of 0.5, checked to three decimals.
            Assert.Equal((i + 1) / 6f, bar.LoadingBar.GetComponent<Image>().fillAmount, 3);
            Assert.Same(numbers[i], bar.GetComponent<Image>().sprite);
        }
        Assert.Equal(0, ads.interstitialsShown);
        Player.Run(1.1f);
        // No interstitial has been shown 0.5 s after the sixth film; exactly one has by 1.6 s. The
        // canvas is still open then, and xrayU is still false.
        Assert.Equal(1, ads.interstitialsShown);
        Assert.True(mini.enabled && !progress.xrayU);

        Player.Run(1.5f);
        Assert.Equal(1, ads.interstitialsShown);
        // By 3.1 s the game is closed and destroyed, and the scanner's BoxCollider2D is gone
        // entirely. The trigger and bone objects are off, the tools are back, xrayU is set, and no
        // further ad was shown.
        Assert.False(mini.enabled || game || trigger.activeSelf || cracks.activeSelf || bones.activeSelf);
        Assert.Null(scanner.GetComponent<BoxCollider2D>());
        Assert.True(home.activeSelf && back.activeSelf && canvas.activeSelf);
        Assert.True(progress.xrayU);
        NoErrors();
    }

    [Fact]
    public void AFilmSnapsOnlyOnItsOwnSlotCountsOnceAndGlidesBackOtherwise()
    {
        XrayGame();
        OpenXray();
        Vector3 start = films[1].transform.position;
        Drop(1, 0);
        // Film 2 on slot 1 is not counted, and within three seconds it returns to where it
        // started.
        Assert.Equal(0, bar.currentAmount);
        Player.Run(3);
        Assert.Equal(start, films[1].transform.position);

        Drop(1, 1);
        Drop(1, 1);
        Player.Run(3);
        // Dropping film 2 on its own slot twice still counts only once, and the film rests at its
        // Puk.
        Assert.Equal(1, bar.currentAmount);
        Assert.Equal(puks[1].transform.position, films[1].transform.position);
        NoErrors();
    }
}
