/*
 * Tests the syringe and razor tools. The constructor builds the ProgressControl, ad object and two
 * mouth objects. Syringe and Razor set up the tool, lock it with an ItemController and attach the
 * follow script, and StartUnlocked opens it. The cleaning tests press the tool and touch it, or
 * its needle, against targets. They follow each target's fade, the tool's count and its done flag
 * on ProgressControl. For the razor they also follow the interstitial and the victory that come
 * after the last target.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SyringeRazorTests : Kit
{
    ProgressControl progress;
    AdMobPlugin ads;
    GameObject mouthN, mouthX;

    public SyringeRazorTests()
    {
        // xUnit creates a new instance for each test, so these objects are built again for every
        // test.
        progress = Tools();
        ads = Ads();
        mouthN = Go("mouthN");
        mouthX = Go("mouthX");
    }

    /// <summary>Runs the first frame, then unlocks the tool as the watched video would.</summary>
    static void StartUnlocked(GameObject tool)
    {
        Player.Frame();
        tool.GetComponent<ItemController>().UnlockItem();
    }

    // J20 syringe

    GameObject needle;
    /// <summary>
    /// Three pointers with SpriteRenderers; pimple i uses zitPointers[i].
    /// </summary>
    GameObject[] zitPointers;

    spricFollow Syringe()
    {
        GameObject spric = GameObject.Find("spric");
        // The syringe's home local position, checked again after it eases back.
        spric.transform.localPosition = new Vector3(-0.79f, -0.07f, 0);
        zitPointers = Enumerable.Range(1, 3).Select(i => Go("ZitPointer" + i, typeof(SpriteRenderer))).ToArray();
        // The needle is a child with the BoxCollider2D that touches the pimples, tagged igla.
        needle = Child(spric, "igla", typeof(BoxCollider2D));
        needle.tag = "igla";
        // ItemController keeps the syringe locked until StartUnlocked calls UnlockItem.
        Script<ItemController>(spric, c => c.freeO = Go("spricFree"));
        return Script<spricFollow>(spric, s =>
        {
            s.mouthN = mouthN;
            s.mouthX = mouthX;
            s.igla = needle;
            s.spric1 = Art("spric1");
            s.soundA = Go("spricSound");
        });
    }

    [Fact]
    public void SyringePressShowsNeedlePointersAndOpenMouthAndReleaseEasesBackAndResets()
    {
        spricFollow syringe = Syringe();
        GameObject spric = syringe.gameObject;
        StartUnlocked(spric);
        // Before a press the needle is inactive and all pointer renderers are off.
        Assert.False(needle.activeSelf);
        Assert.All(zitPointers, p => Assert.False(R(p).enabled));

        Player.MouseDown(spric, ScreenAt(spric.transform.position));
        Player.MouseDrag(spric, ScreenAt(new Vector3(2, 1, 0)));
        Assert.Equal(new Vector3(2, 1, 0), spric.transform.position);
        // Pressing and dragging activates the needle, shows the pointers, swaps mouthN for mouthX
        // and turns the sound on.
        Assert.True(needle.activeSelf);
        Assert.All(zitPointers, p => Assert.True(R(p).enabled));
        Assert.True(mouthX.activeSelf);
        Assert.False(mouthN.activeSelf);
        Assert.True(syringe.soundA.activeSelf);

        Player.MouseUp(spric);
        Assert.False(needle.activeSelf);
        Assert.All(zitPointers, p => Assert.False(R(p).enabled));
        Assert.True(mouthN.activeSelf);
        Assert.False(mouthX.activeSelf);
        Assert.False(syringe.soundA.activeSelf);
        // Release reverses all of that and puts back spric1. 3 s later the syringe has eased back
        // to its home local position.
        Assert.Same(syringe.spric1, R(spric).sprite);
        Player.Run(3);
        Assert.Equal(new Vector3(-0.79f, -0.07f, 0), spric.transform.localPosition);
        NoErrors();
    }

    [Fact]
    public void NeedleFadesEachPimpleStepByStepAndTheThirdFinishesTheSyringe()
    {
        spricFollow syringe = Syringe();
        GameObject spric = syringe.gameObject;
        // All three ZitRemoval scripts share s2, s3 and s4 and one sound object.
        Sprite s2 = Art("s2"), s3 = Art("s3"), s4 = Art("s4");
        GameObject sound = Go("zitSound");
        ZitRemoval[] zits = Enumerable.Range(0, 3).Select(i => Script<ZitRemoval>(Sprite2D("zit" + i), z =>
        {
            z.boja1 = Go("boja" + i);
            z.sprite2 = s2; z.sprite3 = s3; z.sprite4 = s4;
            z.spSound = sound;
            z.pointer = zitPointers[i];
            z.mouthN = mouthN;
            z.mouthX = mouthX;
        })).ToArray();
        StartUnlocked(spric);
        Player.MouseDown(spric, ScreenAt(spric.transform.position));

        GameObject zit = zits[0].gameObject;
        // The needle touch disables the pimple's collider, counts it once, sets alpha to 0.7 and
        // starts the sound. A repeat touch leaves ocisceno at 1.
        Player.Touch(needle, zit);
        Assert.False(zit.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(1, syringe.ocisceno);
        Assert.Equal(0.7f, R(zit).color.a, 3);
        Assert.True(sound.activeSelf);
        Player.Touch(needle, zit);
        Assert.Equal(1, syringe.ocisceno);
        // Alpha holds at 0.7 for about a second, then steps every half second together with the
        // syringe sprite. It reaches 0.5 and s2 by 1.05 s, 0.3 and s3 by 1.55 s, and 0.1 and s4 by
        // 2.05 s.
        Player.Run(0.95f);
        Assert.Equal(0.7f, R(zit).color.a, 3);
        Player.Run(0.1f);
        Assert.Equal(0.5f, R(zit).color.a, 3);
        Assert.Same(s2, R(spric).sprite);
        Player.Run(0.5f);
        Assert.Equal(0.3f, R(zit).color.a, 3);
        Assert.Same(s3, R(spric).sprite);
        Assert.True(mouthX.activeSelf);
        Player.Run(0.5f);
        Assert.Equal(0.1f, R(zit).color.a, 3);
        Assert.Same(s4, R(spric).sprite);
        // At the last step the sound stops, the pimple's pointer and boja1 are deactivated, and
        // mouthN replaces mouthX.
        Assert.False(sound.activeSelf);
        Assert.False(zitPointers[0].activeSelf);
        Assert.False(zits[0].boja1.activeSelf);
        Assert.True(mouthN.activeSelf);
        Assert.False(mouthX.activeSelf);

        // The other two pimples are touched without waiting. After a frame, the third sets spricU
        // and removes the syringe's BoxCollider2D.
        Player.Touch(needle, zits[1].gameObject);
        Assert.False(progress.spricU);
        Player.Touch(needle, zits[2].gameObject);
        Player.Frame();
        Assert.True(progress.spricU);
        Assert.Null(spric.GetComponent<BoxCollider2D>());
        Player.Run(2.1f);
        // The third pimple still completes its own fade, but finishing the syringe does not set
        // victory.
        Assert.Equal(0.1f, R(zits[2].gameObject).color.a, 3);
        Assert.False(progress.victory);
        NoErrors();
    }

    // J21 razor

    GameObject pointerL, pointerD;

    razerFollowMouse Razor()
    {
        GameObject razer = Sprite2D("razer", "razer");
        razer.transform.localPosition = new Vector3(-5.55f, 0.4799995f, 0);
        pointerL = Go("RazerPointerL", typeof(SpriteRenderer));
        pointerD = Go("RazerPointerD", typeof(SpriteRenderer));
        Script<ItemController>(razer, c => c.freeO = Go("razerFree"));
        return Script<razerFollowMouse>(razer, r =>
        {
            r.rSound = Go("rSound");
            r.mouthN = mouthN;
            r.mouthX = mouthX;
        });
    }

    [Fact]
    public void RazorPressShowsPointersAndOpenMouthAndReleaseEasesBack()
    {
        razerFollowMouse razor = Razor();
        GameObject razer = razor.gameObject;
        StartUnlocked(razer);
        // Before a press both pointer renderers and the razor's sound are off.
        Assert.False(R(pointerL).enabled || R(pointerD).enabled || razor.rSound.activeSelf);

        Player.MouseDown(razer, ScreenAt(razer.transform.position));
        Player.MouseDrag(razer, ScreenAt(new Vector3(1, 2, 0)));
        Assert.Equal(new Vector3(1, 2, 0), razer.transform.position);
        Assert.True(R(pointerL).enabled && R(pointerD).enabled && razor.rSound.activeSelf);
        Assert.True(mouthX.activeSelf);
        Assert.False(mouthN.activeSelf);
        // Holding the razor hides the cursor. Release brings it back, and 3 s later the razor is
        // at its home local position.
        Assert.False(Cursor.visible);

        Player.MouseUp(razer);
        Assert.False(R(pointerL).enabled || R(pointerD).enabled || razor.rSound.activeSelf);
        Assert.True(mouthN.activeSelf);
        Assert.False(mouthX.activeSelf);
        Assert.True(Cursor.visible);
        Player.Run(3);
        Assert.Equal(new Vector3(-5.55f, 0.4799995f, 0), razer.transform.localPosition);
        NoErrors();
    }

    [Fact]
    public void ALockedRazorOnlyLogs()
    {
        razerFollowMouse razor = Razor();
        GameObject razer = razor.gameObject;
        Player.Frame();
        // StartUnlocked is not called, so the razor stays locked.
        Vector3 home = razer.transform.position;
        Player.MouseDown(razer, ScreenAt(home));
        Player.MouseDrag(razer, ScreenAt(new Vector3(1, 2, 0)));
        Player.MouseUp(razer);
        // Press, drag and release each log once. The razor stays at home, unselected, with
        // pointers, sound and mouthN unchanged.
        Assert.Equal(3, Player.Log.Count(l => l == "Zakljucano"));
        Assert.Equal(home, razer.transform.position);
        Assert.False(razor.isSelected);
        Assert.False(R(pointerL).enabled || R(pointerD).enabled || razor.rSound.activeSelf);
        Assert.True(mouthN.activeSelf);
        NoErrors();
    }

    [Fact]
    public void RazorShavesEachHairAndTheSixthBringsTheVictory()
    {
        razerFollowMouse razor = Razor();
        GameObject razer = razor.gameObject;
        GameObject[] hairs = Enumerable.Range(0, 6).Select(i =>
        {
            GameObject hair = Sprite2D("hair" + i);
            Script<RazerDestroyTest>(hair, h =>
            {
                // Each hair gets its own renderer and pointer but shares the mouth objects.
                h.rend = R(hair);
                h.pointerR = Go("hairPointer" + i);
                h.mouthN = mouthN;
                h.mouthX = mouthX;
            });
            return hair;
        }).ToArray();
        StartUnlocked(razer);

        for (int i = 0; i < 6; i++)
        {
            Player.MouseDown(razer, ScreenAt(razer.transform.position));
            Player.Touch(razer, hairs[i]);
            // A second touch on the same hair neither fades it further nor counts again. Alpha
            // stays at 0.5, and ocisceno rises by one per hair.
            Player.Touch(razer, hairs[i]);
            Assert.Equal(0.5f, R(hairs[i]).color.a, 3);
            Assert.Equal(i + 1, razor.ocisceno);
            // razerU turns true only on the sixth hair.
            Assert.Equal(i == 5, progress.razerU);
            Assert.True(R(hairs[i]).enabled);
            Assert.True(mouthX.activeSelf);
            // Within 0.55 s the hair is marked destroyed, its renderer and pointer go off, and
            // mouthN replaces mouthX.
            Player.Run(0.55f);
            RazerDestroyTest hair = hairs[i].GetComponent<RazerDestroyTest>();
            Assert.True(hair.isDestroyed);
            Assert.False(R(hairs[i]).enabled);
            Assert.False(hair.pointerR.activeSelf);
            Assert.True(mouthN.activeSelf);
            Assert.False(mouthX.activeSelf);
            Player.MouseUp(razer);
        }
        // One interstitial follows the sixth hair at once, but victory waits. It is false now,
        // then set after one more second along with the victory canvas and the winS, homeC, CBut
        // and xBut objects.
        Assert.Equal(1, ads.interstitialsShown);
        Assert.False(progress.victory);
        Player.Run(1);
        Assert.True(progress.victory);
        Assert.True(progress.victoryC.activeSelf);
        Assert.True(progress.victoryC.GetComponent<Canvas>().enabled);
        Assert.True(progress.winS.activeSelf && progress.homeC.activeSelf && progress.CBut.activeSelf && progress.xBut.activeSelf);
        NoErrors();
    }
}
