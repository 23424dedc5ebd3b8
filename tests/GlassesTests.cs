/*
 * Tests the sliding panels behind the glasses and pupil choices, and the world-space slider used
 * for a lens. Each panel is parked at hidden, slid to shown by a click, and slid back once a
 * choice is made. The glasses test also runs ProgressControl with every step but the razer step
 * flagged, so choosing a frame completes it and brings up the victory screen. Placing the canvas
 * or holder off the origin lets the tests tell local-space movement from world-space movement.
 */
using UnityEngine;
using Xunit;

public class GlassesTests : Kit
{
    /// <summary>
    /// A y of -8 is the parked spot and -3 the slid-in spot; halfway between them is -5.5, which
    /// the half-second checks look for.
    /// </summary>
    static readonly Vector3 hidden = new Vector3(0, -8), shown = new Vector3(0, -3);

    /// <summary>A panel under an off-centre canvas, parked at its target.</summary>
    static MoveTowards1 Panel(string name, GameObject canvas)
    {
        // Child sets the parent, so the panel's local position is measured from the canvas.
        GameObject go = Child(canvas, name);
        MoveTowards1 m = Script<MoveTowards1>(go, t => { t.target = hidden; t.endP = shown; });
        // Set after Script so the panel starts parked at hidden under the canvas.
        go.transform.localPosition = hidden;
        return m;
    }

    static GameObject Choice(GameObject panel, string name)
    {
        return Child(panel, name, typeof(SpriteRenderer), typeof(BoxCollider2D));
    }

    [Fact]
    public void UnlockedGlassesSlideThePanelInAndChoosingAFrameWearsItSlidesItOutAndWins()
    {
        ProgressControl p = Tools();
        AdMobPlugin ads = Ads();
        foreach (string n in new[] { "clamps3", "clamps4", "Desna Zenica", "Leva" })
        {
            Go(n);
        }
        GameObject canvas = Go("GlassesCanvas");
        canvas.transform.position = new Vector3(2, 0);
        MoveTowards1 panel = Panel("glasses", canvas);
        GameObject frame = Sprite2D("frame");
        GameObject choice = Choice(panel.gameObject, "frameRed");
        Sprite red = Art("red");
        Script<GlassesChanger>(choice, g => { g.frame = frame; g.sprite1 = red; g.glasses = panel.gameObject; });
        Script<GlassesAppear>(p.naocale, g => g.glasses = panel.gameObject);
        Player.Frame();

        // Ten steps are flagged done and razerU is left false; choosing a frame sets it.
        p.flasterUradjen = p.pumpaU = p.laserU = p.xrayU = p.pipetaU = true;
        p.stapicU = p.spricU = p.usisivacU = p.kremaU = p.tuferiU = true;
        // After 1.6 s the glasses object's collider must be enabled so it can be clicked.
        Player.Run(1.6f);
        Assert.True(p.naocale.GetComponent<BoxCollider2D>().enabled);
        Player.Click(p.naocale);
        Player.Run(0.5f);
        // At 0.5 s the local y is near -5.5, midway from -8 to -3, so the slide takes about one
        // second.
        Assert.InRange(panel.transform.localPosition.y, -5.7f, -5.3f);
        Player.Run(0.55f);
        // World (2, -3) is the canvas at (2, 0) plus the local (0, -3), which shows the slide runs
        // in the canvas's local space.
        Assert.Equal(new Vector3(2, -3), panel.transform.position);

        Player.Click(choice);
        Assert.Same(red, R(frame).sprite);
        Assert.True(p.razerU);
        // The interstitial comes 0.55 s after the choice, while the win screen stays off until the
        // panel is back at hidden a second later.
        Player.Run(0.55f);
        Assert.Equal(1, ads.interstitialsShown);
        Assert.False(p.winS.activeSelf);
        Player.Run(1f);
        Assert.Equal(hidden, panel.transform.localPosition);
        Assert.True(p.victoryC.activeSelf && p.victoryC.GetComponent<Canvas>().enabled);
        Assert.True(p.winS.activeSelf && p.homeC.activeSelf);
        NoErrors();
    }

    [Fact]
    public void PupilAppearSlidesBothPanelsInAndEachPupilChoiceDressesThePupilsSlidesThemOutAndMarksTheStep()
    {
        ProgressControl p = Tools();
        GameObject canvas = Go("PupilCanvas");
        canvas.transform.position = new Vector3(-2, 0);
        MoveTowards1 a = Panel("changer", canvas), b = Panel("changer2", canvas);
        GameObject eyes = Sprite2D("eyes");
        Script<PupilAppear>(eyes, e => { e.changer = a.gameObject; e.changer2 = b.gameObject; });
        GameObject p1 = Sprite2D("pupils"), p2 = Sprite2D("pupils1"), d = Sprite2D("pupilsD"), l = Sprite2D("pupilsL");
        GameObject md = Sprite2D("pupilsMaleD"), ml = Sprite2D("pupilsMaleL");
        GameObject girl = Choice(a.gameObject, "pupilGirl"), boy = Choice(b.gameObject, "pupilBoy");
        PupilChanger g = Script<PupilChanger>(girl, s =>
        {
            s.pupils = p1; s.pupils1 = p2; s.pupilsD = d; s.pupilsL = l;
            s.sprite1 = Art("g1"); s.sprite2 = Art("g2"); s.sprite3 = Art("g3");
            s.changer = a.gameObject; s.changer2 = b.gameObject;
        });
        PupilChanger1 m = Script<PupilChanger1>(boy, s =>
        {
            s.pupils = p1; s.pupils1 = p2; s.pupilsMaleD = md; s.pupilsMaleL = ml;
            s.sprite1 = Art("b1"); s.sprite2 = Art("b2"); s.sprite3 = Art("b3");
            s.changer = a.gameObject; s.changer2 = b.gameObject;
        });
        Player.Frame();

        Player.Click(eyes);
        Player.Run(1.05f);
        Assert.Equal(new Vector3(-2, -3), a.transform.position);
        // One click slides both panels in; a's world position is the canvas's (-2, 0) plus shown.
        Assert.Equal(shown, b.transform.localPosition);
        Player.Click(girl);
        // Both pupils take sprite1, and the girl's two extra pupil objects take sprite2 and
        // sprite3.
        Assert.Equal(new[] { g.sprite1, g.sprite1, g.sprite2, g.sprite3 }, new[] { R(p1).sprite, R(p2).sprite, R(d).sprite, R(l).sprite });
        Assert.True(p.usisivacU);
        Player.Run(1.05f);
        Assert.Equal(hidden, b.transform.localPosition);

        Player.Click(eyes);
        Player.Run(1.05f);
        Player.Click(boy);
        Assert.Equal(new[] { m.sprite1, m.sprite1, m.sprite2, m.sprite3 }, new[] { R(p1).sprite, R(p2).sprite, R(md).sprite, R(ml).sprite });
        // The boy's choice slides panel a out, and the win screen does not appear.
        Player.Run(1.6f);
        Assert.Equal(hidden, a.transform.localPosition);
        Assert.False(p.winS.activeSelf);
        NoErrors();
    }

    [Fact]
    public void MoveTowardsSlidesInWorldSpaceInOneSecondThenLetsGoAndSlidesBack()
    {
        GameObject holder = Go("holder");
        // The holder's offset does not carry over to the lens: MoveTowards works in world space,
        // so the lens ends at shown itself rather than at (3, -3).
        holder.transform.position = new Vector3(3, 0);
        GameObject lens = Child(holder, "sociva", typeof(SpriteRenderer));
        MoveTowards m = Script<MoveTowards>(lens, t => { t.target = hidden; t.endP = shown; });
        lens.transform.position = hidden;
        Player.Frame();

        m.StartSlidingIn();
        Player.Run(0.5f);
        Assert.InRange(lens.transform.position.y, -5.7f, -5.3f);
        Player.Run(0.55f);
        Assert.Equal(shown, lens.transform.position);
        // Once it arrives, the script lets go, so a position set by hand holds over the next
        // frame.
        lens.transform.position = new Vector3(1, 1);
        Player.Frame();
        Assert.Equal(new Vector3(1, 1), lens.transform.position);

        m.StartSlidingOut();
        // Sliding out takes about one second to return to hidden.
        Player.Run(1.05f);
        Assert.Equal(hidden, lens.transform.position);
        NoErrors();
    }
}
