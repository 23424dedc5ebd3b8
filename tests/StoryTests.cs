/*
 * Builds a scene of twelve characters, each with its own picture, arrow and story. It checks how
 * CanvasOpener, SlikaChanger, ColliderOff and BacktoHOME1 hand control to one another. A character
 * click opens its picture and arrow and blocks every character, and arrow clicks turn pages.
 * Escape or the last page then closes the story and unblocks the characters. Scene wires all
 * scripts once per test and keeps the built objects in fields so tests can reach a story by index.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests : Kit
{
    /// <summary>
    /// Character names in story order. Index i names chars[i], gives the art name for firsts[i],
    /// and is matched by field name in ColliderOff.
    /// </summary>
    static readonly string[] who = { "astronaut", "farmer", "sestra", "majstor", "klovn", "moler", "muzicar", "policajac", "postar", "uciteljica", "vatrogasac", "vojnik" };
    /// <summary>
    /// Parallel arrays indexed like who, holding the character, picture and arrow for each story.
    /// </summary>
    GameObject[] chars = new GameObject[12], pics = new GameObject[12], arrows = new GameObject[12];
    SlikaChanger[] stories = new SlikaChanger[12];
    Sprite[] firsts = new Sprite[12];
    GameObject exit, esc;
    AdMobPlugin ads;

    void Scene()
    {
        ads = Ads();
        exit = Sprite2D("izlaz");
        esc = Go("testESC");
        for (int i = 0; i < 12; i++)
        {
            chars[i] = Sprite2D(who[i]);
            pics[i] = Sprite2D("slika" + i);
            arrows[i] = Sprite2D("strelica" + i);
            firsts[i] = Art(who[i] + "1");
            // Copies the loop index so each lambda captures its own story's number rather than the
            // shared loop variable.
            int n = i;
            stories[i] = Script<SlikaChanger>(arrows[i], s =>
            {
                s.slika = pics[n]; s.strelica = arrows[n]; s.izlaz = exit; s.testESC = esc;
                // Only the first page is story-specific; pages 2 to 5 get fresh art of the same
                // names for every story.
                s.sprite1 = firsts[n]; s.sprite2 = Art("2"); s.sprite3 = Art("3"); s.sprite4 = Art("4"); s.sprite5 = Art("5");
                s.sound1 = Go("zvuk1"); s.sound2 = Go("zvuk2"); s.sound3 = Go("zvuk3"); s.sound4 = Go("zvuk4"); s.sound5 = Go("zvuk5");
                foreach (GameObject z in new[] { s.sound1, s.sound2, s.sound3, s.sound4, s.sound5 }) z.tag = "ZVUCI";
            });
            // The opener gets the story's first sound, so opening a story switches on the sound of
            // page one.
            Script<CanvasOpener>(chars[i], c => { c.canvas = pics[n]; c.strelica = arrows[n]; c.sound1 = stories[n].sound1; c.izlaz = exit; c.testESC = esc; });
        }
        GameObject testing = Go("Testing");
        Script<ColliderOff>(testing, c =>
        {
            // Fills every public GameObject field of ColliderOff with the character whose name
            // equals the field name. A field name not found in who makes IndexOf return -1, and
            // the indexing then throws.
            foreach (var f in typeof(ColliderOff).GetFields().Where(f => f.FieldType == typeof(GameObject))) f.SetValue(c, chars[System.Array.IndexOf(who, f.Name)]);
        });
        Script<BacktoHOME1>(esc, b =>
        {
            for (int i = 0; i < 12; i++)
            {
                // Sets slika1 to slika12 and strelica1 to strelica12 by reflection; each field
                // number is one higher than its array index.
                typeof(BacktoHOME1).GetField("slika" + (i + 1)).SetValue(b, pics[i]);
                typeof(BacktoHOME1).GetField("strelica" + (i + 1)).SetValue(b, arrows[i]);
            }
            b.izlaz = exit;
            // The sprite fields take firsts in who's order, so spriteDoktor receives the "sestra"
            // art.
            b.spriteAstrounaut = firsts[0]; b.spriteFarmer = firsts[1]; b.spriteDoktor = firsts[2]; b.spriteMajstor = firsts[3];
            b.spriteKlovn = firsts[4]; b.spriteMoler = firsts[5]; b.spriteMuzicar = firsts[6]; b.spritePolicajac = firsts[7];
            b.spritePostar = firsts[8]; b.spriteUciteljica = firsts[9]; b.spriteVatrogasac = firsts[10]; b.spriteVojnik = firsts[11];
        });
        Player.Frame();
    }

    void Taps(int story, int taps)
    {
        for (int t = 0; t < taps; t++)
        {
            Player.Click(arrows[story]);
            Player.Frame();
        }
    }

    /// <summary>
    /// A character counts as tappable while its BoxCollider2D is enabled.
    /// </summary>
    bool Tappable(GameObject c) => c.GetComponent<BoxCollider2D>().enabled;

    [Fact]
    public void EachCharacterOpensItsOwnStoryAndBlocksTheOthersUntilEscapeClosesIt()
    {
        Scene();
        Assert.False(esc.activeSelf);
        // Before any click, the ESC object and every picture and arrow are inactive.
        Assert.All(pics.Concat(arrows), g => Assert.False(g.activeSelf));
        for (int i = 0; i < 12; i++)
        {
            Player.Click(chars[i]);
            Assert.True(pics[i].activeSelf && arrows[i].activeSelf && stories[i].sound1.activeSelf);
            Assert.Equal(1, pics.Count(p => p.activeSelf));
            Assert.Same(firsts[i], R(pics[i]).sprite);
            Assert.False(exit.activeSelf);
            Assert.True(esc.activeSelf);
            // While a story is open no character can be tapped, including the one that opened it.
            Assert.All(chars, c => Assert.False(Tappable(c)));

            Player.KeyDown(KeyCode.Escape);
            Player.Frame();
            // Escape takes effect after a frame. The story's picture, arrow and first sound are
            // then off, and the characters are tappable again.
            Assert.False(pics[i].activeSelf || arrows[i].activeSelf || stories[i].sound1.activeSelf);
            Assert.True(exit.activeSelf);
            Assert.All(chars, c => Assert.True(Tappable(c)));
        }
        NoErrors();
    }

    [Fact]
    public void ArrowTurnsFivePagesWithTheirSoundsThenEndsTheStoryAndShowsAnAd()
    {
        Scene();
        SlikaChanger s = stories[4];
        GameObject[] sounds = { s.sound1, s.sound2, s.sound3, s.sound4, s.sound5 };
        Sprite[] pages = { s.sprite1, s.sprite2, s.sprite3, s.sprite4, s.sprite5 };
        Player.Click(chars[4]);
        // Each of the four taps moves to the next page, pages 2 to 5, and leaves exactly one of
        // the five sounds on: the one for that page.
        for (int page = 1; page < 5; page++)
        {
            Taps(4, 1);
            Assert.Same(pages[page], R(pics[4]).sprite);
            Assert.True(sounds[page].activeSelf);
            Assert.Equal(1, sounds.Count(z => z.activeSelf));
        }
        // The fifth tap closes the story: page one is put back, all sounds go off, the characters
        // are unblocked, exit shows and ESC hides. The arrow stays on until the interstitial
        // appears within 0.3 s, then hides. A further second brings no second ad.
        Taps(4, 1);
        Assert.False(pics[4].activeSelf);
        Assert.Same(s.sprite1, R(pics[4]).sprite);
        Assert.All(sounds, z => Assert.False(z.activeSelf));
        Assert.All(chars, c => Assert.True(Tappable(c)));
        Assert.True(exit.activeSelf);
        Assert.False(esc.activeSelf);
        Assert.True(arrows[4].activeSelf);
        Assert.Equal(0, ads.interstitialsShown);
        Player.Run(0.3f);
        Assert.Equal(1, ads.interstitialsShown);
        Assert.False(arrows[4].activeSelf);
        Player.Run(1);
        Assert.Equal(1, ads.interstitialsShown);
        NoErrors();
    }

    [Fact]
    public void EscapeMidStoryRewindsItSoTheNextOpeningStartsAtPageOne()
    {
        Scene();
        Player.Click(chars[7]);
        // Two taps leave story 7 on page 3.
        Taps(7, 2);
        Assert.Same(stories[7].sprite3, R(pics[7]).sprite);
        Player.KeyDown(KeyCode.Escape);
        Player.Frame();
        // Escape resets the counter to 0, restores the first sprite and turns page 3's sound off.
        // So reopening starts at page one, and the next tap shows page 2. A story left early shows
        // no ad.
        Assert.Equal(0, stories[7].counter);
        Assert.Same(firsts[7], R(pics[7]).sprite);
        Assert.False(stories[7].sound3.activeSelf);

        Player.Click(chars[7]);
        Player.Frame();
        Assert.Same(firsts[7], R(pics[7]).sprite);
        Taps(7, 1);
        Assert.Same(stories[7].sprite2, R(pics[7]).sprite);
        Assert.Equal(0, ads.interstitialsShown);
        NoErrors();
    }
}
