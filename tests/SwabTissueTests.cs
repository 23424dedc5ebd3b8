/*
 * Checks the swab and tissue tools with Player's mouse calls and touches against slime triggers.
 * While held, a tool switches the mouth objects and marks built here. Each tool counts cleaned
 * slimes and sets its done flag on the ProgressControl from Tools when the last one is cleaned.
 * The tests then see the win object, one interstitial and the tool's removal.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SwabTissueTests : Kit
{
    /// <summary>
    /// The swab's rest position: it is placed here at setup and must return here exactly after
    /// release.
    /// </summary>
    static readonly Vector3 spawn = new Vector3(-11.3f, 0.7800007f);
    ProgressControl progress;
    GameObject[] marks;
    GameObject mouthN, mouthX;

    stapicFollowMouse Swab()
    {
        // The swab is found by name afterwards, and GameObject.Find returns null unless an active
        // object called "stapici" already exists.
        progress = Tools();
        marks = new[] { "KrmeljP", "KrmeljP1", "KrmeljP2", "KrmeljP3" }.Select(n => Sprite2D(n)).ToArray();
        mouthN = Go("mouthN");
        mouthX = Go("mouthX");
        GameObject swab = GameObject.Find("stapici");
        swab.tag = "stapic";
        swab.transform.position = spawn;
        GameObject naStolu = Go("stapiciNaStolu");
        naStolu.SetActive(false);
        return Script<stapicFollowMouse>(swab, s =>
        {
            s.Flaster1 = Art("stapici1"); s.Flaster2 = Art("stapici2"); s.stapiciNaStolu = naStolu;
            s.sSound = Go("sSound"); s.mouthN = mouthN; s.mouthX = mouthX;
        });
    }

    /// <summary>Slime on the patient: a 3D trigger with its sound and pointer.</summary>
    static T Slime<T>(string name, System.Action<T> set = null) where T : MonoBehaviour
    {
        GameObject slime = Sprite3D(name);
        return Script<T>(slime, s =>
        {
            // dynamic is used because SlimeRemoval and SlimeRemoval1 both have rend, sSound and
            // pointerS but share no type that declares them. The names bind at run time, so a
            // missing member throws there. The optional set runs after these three are filled.
            dynamic d = s;
            d.rend = R(slime); d.sSound = Go(name + "Sound"); d.pointerS = Go(name + "Pointer");
            set?.Invoke(s);
        });
    }

    [Fact]
    public void SwabShowsTheTableSwabsTheMarksAndTheOpenMouthWhileHeldAndEasesBack()
    {
        stapicFollowMouse s = Swab();
        Player.Frame();
        Assert.All(marks, m => Assert.False(R(m).enabled));
        Assert.True(mouthN.activeSelf);
        Assert.False(mouthX.activeSelf || s.sSound.activeSelf);

        // Pressing swaps in Flaster2 and shows stapiciNaStolu, mouthX and all four marks. It also
        // hides mouthN and the cursor.
        Player.MouseDown(s.gameObject, ScreenAt(spawn));
        Assert.Same(s.Flaster2, R(s.gameObject).sprite);
        Assert.True(s.stapiciNaStolu.activeSelf && mouthX.activeSelf);
        Assert.All(marks, m => Assert.True(R(m).enabled));
        Assert.False(mouthN.activeSelf || Cursor.visible);
        Player.MouseDrag(s.gameObject, ScreenAt(new Vector3(-3, 1)));
        // Dragging puts the swab exactly on the pointer, with no easing.
        Assert.Equal(new Vector3(-3, 1), s.transform.position);

        Player.MouseUp(s.gameObject);
        Assert.All(marks, m => Assert.False(R(m).enabled));
        Assert.True(mouthN.activeSelf && Cursor.visible);
        Assert.False(mouthX.activeSelf);
        // After release the swab moves back gradually: one frame already leaves spawn, and after 2
        // s it is back exactly.
        Player.Frame();
        Assert.NotEqual(spawn, s.transform.position);
        Player.Run(2);
        Assert.Equal(spawn, s.transform.position);
        NoErrors();
    }

    [Fact]
    public void ALockedSwabOnlyLogs()
    {
        stapicFollowMouse s = Swab();
        // An ItemController that is never unlocked keeps the swab locked.
        Script<ItemController>(s.gameObject, i => i.freeO = Go("freeO"));
        Player.Frame();
        Player.MouseDown(s.gameObject, ScreenAt(spawn));
        Player.MouseDrag(s.gameObject, ScreenAt(new Vector3(-3, 1)));
        Player.MouseUp(s.gameObject);
        // Press, drag and release each log once; nothing else changes and the swab stays at spawn.
        Assert.Equal(3, Player.Log.Count(l => l == "Zakljucano"));
        Assert.False(s.stapiciNaStolu.activeSelf || mouthX.activeSelf || R(marks[0]).enabled);
        Assert.Equal(spawn, s.transform.position);
        NoErrors();
    }

    [Fact]
    public void EachSlimeFadesOnceAndTheFourthMarksTheSwabDoneAndRemovesItFiveSecondsLater()
    {
        stapicFollowMouse s = Swab();
        SlimeRemoval[] slimes = Enumerable.Range(0, 4).Select(i => Slime<SlimeRemoval>("krmelj" + i)).ToArray();
        SlimeRemoval first = slimes[0];
        progress.razerU = true;
        AdMobPlugin ads = Ads();
        Player.Frame();

        Player.Touch(s.gameObject, first.gameObject);
        // The first touch disables the slime's collider and pointer, starts its sound and sets
        // alpha to 0.7.
        Assert.False(first.GetComponent<BoxCollider>().enabled || first.pointerS.activeSelf);
        Assert.True(first.sSound.activeSelf);
        Assert.Equal(0.7f, R(first.gameObject).color.a);
        // A second touch on the same slime does not count again, so ocisceno stays 1.
        Player.Touch(s.gameObject, first.gameObject);
        Assert.Equal(1, s.ocisceno);
        Player.Run(0.5f);
        // Fade trace from the touch: 0.5 after 0.5 s with the sound off, 0.2 after 1 s with the
        // renderer still on, and the renderer off after 1.5 s.
        Assert.Equal(0.5f, R(first.gameObject).color.a);
        Assert.False(first.sSound.activeSelf);
        Player.Run(0.5f);
        Assert.Equal(0.2f, R(first.gameObject).color.a);
        Assert.True(R(first.gameObject).enabled);
        Player.Run(0.5f);
        Assert.False(R(first.gameObject).enabled);

        Player.Touch(s.gameObject, slimes[1].gameObject);
        Player.Touch(s.gameObject, slimes[2].gameObject);
        // Three cleaned slimes are not enough; only the fourth sets stapicU.
        Assert.False(progress.stapicU);
        Player.Touch(s.gameObject, slimes[3].gameObject);
        Assert.True(progress.stapicU);
        // 4.9 s after the fourth slime, the swab still exists, the win object is shown and one
        // interstitial has appeared. By 5.1 s the swab has been destroyed.
        Player.Run(4.9f);
        Assert.True(s.gameObject && progress.winS.activeSelf);
        Assert.Equal(1, ads.interstitialsShown);
        Player.Run(0.2f);
        Assert.False(s.gameObject);
        NoErrors();
    }

    [Fact]
    public void TheSwabEnteringTheMouthIsAttachedAndTheTraySlidesOutASecondLater()
    {
        stapicFollowMouse s = Swab();
        GameObject tray = Sprite3D("tacna");
        tray.transform.position = new Vector3(4, -3);
        // The tray's GUISlide is given x = 12, eight units right of where the tray sits, which is
        // where it slides out to.
        Script<GUISlide>(tray, g => { g.StartPosition = new Vector3(12, -3); g.Speed = 0.5f; });
        Script<TacnaTrigger2>(tray, t => { t.mouthN = mouthN; t.mouthX = mouthX; });
        Player.Frame();
        Player.MouseDown(s.gameObject, ScreenAt(spawn));

        // Touching the tray parents the swab to it and swaps mouthX back to mouthN.
        Player.Touch(s.gameObject, tray);
        Assert.Same(tray.transform, s.transform.parent);
        Assert.True(mouthN.activeSelf);
        Assert.False(mouthX.activeSelf);
        // stapicU and the tray's slide both wait about a second. After 0.9 s the flag is unset and
        // the tray is still at x = 4; after 1.1 s the flag is set. By 1.7 s the tray is between
        // 11.5 and 12 with y unchanged.
        Player.Run(0.9f);
        Assert.False(progress.stapicU);
        Assert.Equal(4f, tray.transform.position.x);
        Player.Run(0.2f);
        Assert.True(progress.stapicU);
        Player.Run(0.6f);
        Assert.InRange(tray.transform.position.x, 11.5f, 12f);
        Assert.Equal(-3f, tray.transform.position.y);
        NoErrors();
    }

    [Fact]
    public void TissueShowsItsPointersWhileHeldAndSnapsBack()
    {
        TuferFollow t = Tissue();
        Player.Frame();
        Assert.False(t.pointer1.activeSelf || t.pointer2.activeSelf || t.pointer3.activeSelf);

        // Pressing at the tissue's start position shows all three pointers and maramica2.
        Player.MouseDown(t.gameObject, ScreenAt(new Vector3(8, -2)));
        Assert.True(t.pointer1.activeSelf && t.pointer2.activeSelf && t.pointer3.activeSelf);
        Assert.Same(t.maramica2, R(t.gameObject).sprite);
        Player.MouseDrag(t.gameObject, ScreenAt(new Vector3(1, 1)));
        Assert.Equal(new Vector3(1, 1), t.transform.position);

        Player.MouseUp(t.gameObject);
        // Unlike the swab, release snaps the tissue straight back to its start, restores maramica1
        // and hides the pointers.
        Assert.Equal(new Vector3(8, -2), t.transform.position);
        Assert.Same(t.maramica1, R(t.gameObject).sprite);
        Assert.False(t.pointer1.activeSelf || t.pointer2.activeSelf || t.pointer3.activeSelf);
        NoErrors();
    }

    [Fact]
    public void ThreeWipesFadeTheEyeSlimeMarkTheTissueDoneAndFadeItOut()
    {
        progress = Tools();
        progress.razerU = true;
        AdMobPlugin ads = Ads();
        TuferFollow t = Tissue();
        GameObject zenica = Sprite2D("zenica");
        SlimeRemoval1[] slimes = Enumerable.Range(0, 3).Select(i => Slime<SlimeRemoval1>("slina" + i, s => s.zenica = zenica)).ToArray();
        Player.Frame();

        Player.Touch(t.gameObject, slimes[0].gameObject);
        // The first wipe disables the slime's collider and zenica's 2D collider, sets alpha to
        // 0.7, starts the slime's sound and counts ocisceno1 as 1.
        Assert.False(slimes[0].GetComponent<BoxCollider>().enabled || zenica.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(0.7f, R(slimes[0].gameObject).color.a);
        Assert.True(slimes[0].sSound.activeSelf);
        Assert.Equal(1, t.ocisceno1);
        Player.Touch(t.gameObject, slimes[1].gameObject);
        // Two wipes are not enough; the first slime's renderer is off 1.5 s after its wipe.
        Assert.False(progress.tuferiU);
        Player.Run(1.5f);
        Assert.False(R(slimes[0].gameObject).enabled);

        Player.Touch(t.gameObject, slimes[2].gameObject);
        // The third wipe sets tuferiU. The tissue then fades to 0.7 after 1.1 s and to 0.1 after
        // 2.9 s, when the win object and one interstitial appear. It is destroyed by 3.4 s.
        Assert.True(progress.tuferiU);
        Player.Run(1.1f);
        Assert.Equal(0.7f, R(t.gameObject).color.a);
        Player.Run(1.8f);
        Assert.Equal(0.1f, R(t.gameObject).color.a);
        Assert.True(progress.winS.activeSelf);
        Assert.Equal(1, ads.interstitialsShown);
        Player.Run(0.5f);
        Assert.False(t.gameObject);
        NoErrors();
    }

    static TuferFollow Tissue()
    {
        // A 3D sprite placed at (8, -2), the position that release returns it to.
        GameObject tissue = Sprite3D("maramica", "tissue");
        tissue.transform.position = new Vector3(8, -2);
        return Script<TuferFollow>(tissue, t =>
        {
            t.maramica1 = Art("maramica1"); t.maramica2 = Art("maramica2");
            t.pointer1 = Go("pointer1"); t.pointer2 = Go("pointer2"); t.pointer3 = Go("pointer3");
        });
    }
}
