/*
 * Tests for the water pump and for the bubble, eye-drop, tear-drop and cream reactions, each built
 * by a small factory that creates the objects a script's fields point at. Each test drives time
 * with Player.Run in steps that bracket a delay, stopping just before and just after the moment a
 * change is expected. The pump tests cover dragging, easing back to PumpSlot, and how many
 * DjuroDebil hits it takes to set pumpaU or reach victory. The last test crosses tools and targets
 * and expects nothing to start.
 */
using UnityEngine;
using Xunit;

public class WaterTests : Kit
{
    /// <summary>
    /// Local position the pump starts at and must ease back to after release.
    /// </summary>
    static readonly Vector3 PumpSlot = new Vector3(-4.87f, -2.67f, 0);

    WaterPumpFollowMouse Pump(out GameObject pump)
    {
        // The two pointer sprites are found again by name in Pointers, so these names must stay in
        // step with it.
        Sprite2D("WaterPointer");
        Sprite2D("WaterPointer2");
        pump = Sprite2D("pumpa");
        pump.transform.localPosition = PumpSlot;
        return Script<WaterPumpFollowMouse>(pump, w =>
        {
            w.bSound = Go("bSound");
            w.mouthX = Go("mouthX");
            w.mouthN = Go("mouthN");
            w.pumpa1 = Art("pumpa1");
        });
    }

    static bool Pointers()
    {
        // True only when both pointers are shown; hiding either one makes it false.
        return R(GameObject.Find("WaterPointer")).enabled && R(GameObject.Find("WaterPointer2")).enabled;
    }

    [Fact]
    public void PumpShowsPointersAndOpenMouthWhileHeldEasesBackAndReportsOnItsSecondHit()
    {
        ProgressControl progress = Tools();
        WaterPumpFollowMouse w = Pump(out GameObject pump);
        Player.Frame();
        Assert.False(Pointers());
        Assert.False(w.mouthX.activeSelf);
        Assert.True(w.mouthN.activeSelf);

        Player.MouseDown(pump, ScreenAt(PumpSlot));
        Assert.True(Pointers());
        Assert.True(w.mouthX.activeSelf);
        Assert.False(w.mouthN.activeSelf);
        Player.MouseDrag(pump, ScreenAt(new Vector3(1, 1, 0)));
        Assert.Equal(new Vector3(1, 1, 0), pump.transform.position);

        // The sprite is swapped to pumpa2 before release so that Assert.Same can prove the release
        // puts pumpa1 back.
        R(pump).sprite = Art("pumpa2");
        Player.MouseUp(pump);
        Assert.Same(w.pumpa1, R(pump).sprite);
        Assert.False(Pointers());
        Assert.True(w.mouthN.activeSelf);
        Player.Run(0.5f);
        // Half a second after release from x = 1, x lies between -4.3 and 0.9, so the pump is
        // moving toward -4.87 but has not reached it. By two seconds it sits exactly on PumpSlot.
        Assert.InRange(pump.transform.localPosition.x, -4.3f, 0.9f);
        Player.Run(1.5f);
        Assert.Equal(PumpSlot, pump.transform.localPosition);

        w.DjuroDebil();
        Player.Run(1.2f);
        // One hit followed by 1.2 s does not set pumpaU.
        Assert.False(progress.pumpaU);
        w.DjuroDebil();
        Player.Run(0.95f);
        Assert.False(progress.pumpaU);
        Player.Run(0.1f);
        // After the second hit, pumpaU is still false at 0.95 s and true by 1.05 s. The report
        // comes about one second after the second hit.
        Assert.True(progress.pumpaU);
        NoErrors();
    }

    [Fact]
    public void PumpReportsOnlyOnceWhateverTheHitsAfterTheSecond()
    {
        ProgressControl progress = Tools();
        AdMobPlugin ads = Ads();
        progress.razerU = true;
        WaterPumpFollowMouse w = Pump(out _);
        Player.Frame();
        // Four hits half a second apart, then two more seconds. Victory is expected with exactly
        // one interstitial, so hits after the second must not report again.
        for (int i = 0; i < 4; i++)
        {
            w.DjuroDebil();
            Player.Run(0.5f);
        }
        Player.Run(2f);
        Assert.True(progress.victory);
        Assert.Equal(1, ads.interstitialsShown);
        NoErrors();
    }

    [Fact]
    public void DropFadesTheBubbleInStepsThenHidesItsPointerAndColour()
    {
        BubDestroyCS b = Bubble(out GameObject bubble);
        // Alpha is lowered to 0.3 before the first frame, and the frame is expected to reset it to
        // 1.
        R(bubble).color = new Color(1, 1, 1, 0.3f);
        GameObject drop = Sprite2D("drop", "kap");
        Player.Frame();
        Assert.Equal(1f, R(bubble).color.a);

        Player.Touch(drop, bubble);
        // The fade runs in steps: 0.7 on touch, unchanged at 0.45 s, 0.5 by 0.55 s, and 0.2 by 1.0
        // s. At 1.0 s the pointer, boja1 and kap are also hidden.
        Assert.Equal(0.7f, R(bubble).color.a);
        Assert.True(b.pSound.activeSelf);
        Assert.True(b.kap.activeSelf);
        Player.Run(0.45f);
        Assert.Equal(0.7f, R(bubble).color.a);
        Player.Run(0.1f);
        Assert.Equal(0.5f, R(bubble).color.a);
        Player.Run(0.45f);
        Assert.Equal(0.2f, R(bubble).color.a);
        Assert.False(b.pointer.activeSelf);
        Assert.False(b.boja1.activeSelf);
        Assert.False(b.kap.activeSelf);
        NoErrors();
    }

    static BubDestroyCS Bubble(out GameObject bubble)
    {
        bubble = Sprite2D("bubble");
        // The script's kap field gets the kapAnim object, not the drop sprite that touches the
        // bubble.
        return Script<BubDestroyCS>(bubble, s => { s.boja1 = Go("boja1"); s.pointer = Go("pointer"); s.pSound = Go("pSound"); s.kap = Go("kapAnim"); });
    }

    static InjuryCream Cream(out GameObject wound)
    {
        wound = Sprite2D("injury");
        GameObject tissue = Go("maramica");
        // The tissue starts inactive so that the cream test can see the moment it is shown.
        tissue.SetActive(false);
        return Script<InjuryCream>(wound, s => { s.krema = Go("krema"); s.maramica = tissue; s.pointer = Go("pointer"); });
    }

    TearAppear Eye(out GameObject eye)
    {
        eye = Sprite2D("eye");
        GameObject kap = Go("kap");
        // The eye's drop object gets MoveTowards1 with target (0, 2, 0) and endP at the origin.
        // The eye test checks its y partway along.
        Script<MoveTowards1>(kap, m => { m.target = new Vector3(0, 2, 0); m.endP = new Vector3(0, 0, 0); });
        return Script<TearAppear>(eye, t =>
        {
            t.tear1 = Go("tear1"); t.tear2 = Go("tear2"); t.tear3 = Go("tear3");
            t.kap = kap;
            t.pSound = Go("pSound");
            t.tearP = Go("tearP"); t.tearP1 = Go("tearP1");
            t.drama1 = Go("drama1");
            t.maramicaP = Go("maramicaP");
        });
    }

    [Fact]
    public void DropInTheEyeSlidesInThenTearsFollowOneAnotherAndTheTissueIsPointedAt()
    {
        TearAppear t = Eye(out GameObject eye);
        Player.Frame();
        Player.Touch(Sprite2D("drop", "kap"), eye);
        Assert.True(t.kap.activeSelf);
        Assert.False(t.drama1.activeSelf);
        Player.Run(0.45f);
        // At 0.45 s the drop's y is somewhere between 0.1 and 1.5, still moving. The tears then
        // come in order: tear1 at 0.5 s, tear2 at 0.6 s with the drop hidden, tear3 with both tear
        // pointers at 0.7 s, and maramicaP between 1.45 s and 1.5 s.
        Assert.InRange(t.kap.transform.localPosition.y, 0.1f, 1.5f);
        Assert.False(t.tear1.activeSelf);
        Player.Run(0.05f);
        Assert.True(t.tear1.activeSelf);
        Assert.True(t.pSound.activeSelf);
        Player.Run(0.1f);
        Assert.False(t.tear1.activeSelf);
        Assert.True(t.tear2.activeSelf);
        Assert.False(t.kap.activeSelf);
        Player.Run(0.1f);
        Assert.False(t.tear2.activeSelf);
        Assert.True(t.tear3.activeSelf);
        Assert.True(t.tearP.activeSelf);
        Assert.True(t.tearP1.activeSelf);
        Player.Run(0.75f);
        Assert.False(t.maramicaP.activeSelf);
        Player.Run(0.05f);
        Assert.True(t.maramicaP.activeSelf);
        NoErrors();
    }

    [Fact]
    public void TearDropMovesFromPos1TowardsPos2AtItsSpeed()
    {
        GameObject drop = Sprite2D("tearDrop");
        Script<TDropMovement>(drop, d => { d.pos1 = new Vector3(0, 1, 0); d.pos2 = new Vector3(0, -2, 0); d.speed = 2; });
        drop.transform.localPosition = new Vector3(0, 1, 0);
        Player.Run(0.5f);
        // At speed 2 the drop covers 1 unit in 0.5 s, so y goes from 1 to about 0; the ±0.05
        // allows for frame steps. After 2 s it would have covered 4 units, more than the 3 to
        // pos2, so it must stop exactly at pos2.
        Assert.InRange(drop.transform.localPosition.y, -0.05f, 0.05f);
        Player.Run(1.5f);
        Assert.Equal(new Vector3(0, -2, 0), drop.transform.localPosition);
        NoErrors();
    }

    [Fact]
    public void CreamShowsTheCreamAndItsPointerAndTheTissueThreeSecondsLater()
    {
        InjuryCream c = Cream(out GameObject wound);
        Player.Frame();
        Assert.False(c.krema.activeSelf);
        Player.Touch(Sprite2D("cream", "krema"), wound);
        Assert.True(c.krema.activeSelf);
        Assert.True(c.pointer.activeSelf);
        // The tissue stays hidden at 2.95 s and appears by 3.05 s, a three-second delay from the
        // touch.
        Player.Run(2.95f);
        Assert.False(c.maramica.activeSelf);
        Player.Run(0.1f);
        Assert.True(c.maramica.activeSelf);
        NoErrors();
    }

    [Fact]
    public void OnlyTheRightTagStartsTheBubbleTearOrCream()
    {
        BubDestroyCS b = Bubble(out GameObject bubble);
        TearAppear t = Eye(out GameObject eye);
        InjuryCream c = Cream(out GameObject wound);
        Player.Frame();

        GameObject cream = Sprite2D("cream", "krema"), drop = Sprite2D("drop", "kap");
        Player.Touch(cream, bubble);
        Player.Touch(cream, eye);
        Player.Touch(drop, wound);
        // 3.1 s outlasts every delay the other tests wait for, the longest being the cream's 3 s.
        // Unchanged state then means none of the wrong pairings started anything.
        Player.Run(3.1f);
        Assert.Equal(1f, R(bubble).color.a);
        Assert.True(b.pointer.activeSelf);
        Assert.False(t.kap.activeSelf);
        Assert.False(t.tear3.activeSelf);
        Assert.False(c.krema.activeSelf);
        Assert.False(c.maramica.activeSelf);
        NoErrors();
    }
}
