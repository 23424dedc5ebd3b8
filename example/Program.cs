/*
 * Runs the main-menu script in the stub engine. The build order is Menu then Level1, the game
 * starts in Menu, and the objects its scene would hold are built by hand. After one frame it
 * prints the button, canvas, music and ad state. It then prints each logo sprite change for four
 * game seconds, clicks the logo and runs frames until the level changes, counting lit dots. It
 * ends by listing which named objects survived the load and exits with code 1 if any message
 * threw.
 */
using System;
using UnityEngine;

/// <summary>
/// The host's part for the main menu: builds the menu's objects as its scene holds them, clicks the
/// logo and plays on until the next level in build order has loaded.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Player.Reset();
        Player.Levels.AddRange(new[] { "Menu", "Level1" });
        Player.StartAt("Menu");

        GameObject cam = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
        GameObject logo = new GameObject("logo", typeof(SpriteRenderer), typeof(BoxCollider2D));
        GameObject[] dots = new GameObject[6];
        for (int i = 0; i < dots.Length; i++)
        {
            dots[i] = new GameObject("dot" + (i + 1));
        }
        // The logo stays inactive while the script is added and its fields are filled.
        // AddComponent wakes a script only on an active object, so Awake runs at SetActive(true)
        // with sprite, button, canvas and dots already set.
        logo.SetActive(false);
        MainMenuScript1 menu = logo.AddComponent<MainMenuScript1>();
        menu.sprite1 = new Sprite { name = "logo" };
        menu.sprite5 = new Sprite { name = "logo blink" };
        menu.buttonS = new GameObject("button");
        menu.loadC = new GameObject("loading canvas");
        menu.dot1 = dots[0]; menu.dot2 = dots[1]; menu.dot3 = dots[2];
        menu.dot4 = dots[3]; menu.dot5 = dots[4]; menu.dot6 = dots[5];
        logo.GetComponent<SpriteRenderer>().sprite = menu.sprite1;
        logo.SetActive(true);

        GameObject adControl = new GameObject("AdMobControl");
        AdMobPlugin ads = adControl.AddComponent<AdMobPlugin>();
        adControl.AddComponent<AdMobTest1>();
        GameObject audioLevel = new GameObject("AudioLevel");
        GameObject music = new GameObject("music", typeof(AudioSource));
        // Same order as the logo: AudioLevelTesting can only wake once audioL is assigned.
        audioLevel.SetActive(false);
        audioLevel.AddComponent<AudioLevelTesting>().audioL = music;
        audioLevel.SetActive(true);

        Console.WriteLine("Level: " + Application.loadedLevelName);
        // The first frame sends Start to each enabled behaviour before any Update, so the lines
        // below show what Start and one Update left.
        Player.Frame();
        Console.WriteLine("Start: button " + menu.buttonS.activeSelf + ", loading canvas " + menu.loadC.activeSelf
            + ", music on " + music.GetComponent<AudioSource>().enabled);
        Console.WriteLine("Banner created " + ads.bannerCreated + " (" + ads.bannerSize + "), loaded " + ads.bannerLoaded
            + ", shown " + ads.bannerShown + "; interstitial loaded " + ads.interstitialLoaded);
        string last = null;
        while (Time.time < 4f)
        {
            Player.Frame();
            string sprite = logo.GetComponent<SpriteRenderer>().sprite.name;
            if (sprite != last)
            {
                Console.WriteLine(Time.time.ToString("0.00") + " s: the logo shows \"" + sprite + "\"");
                last = sprite;
            }
        }

        // The click reaches the logo's scripts only because the logo is active and has an enabled
        // BoxCollider2D.
        Player.Click(logo);
        Console.WriteLine(Time.time.ToString("0.00") + " s: click on the logo: button " + menu.buttonS.activeSelf
            + ", loading canvas " + menu.loadC.activeSelf);
        int lit = 0;
        while (Application.loadedLevelName == "Menu")
        {
            Player.Frame();
            // A destroyed dot tests false here, through Object's bool operator, so a dot removed
            // by Destroy no longer counts as lit.
            int now = Array.FindAll(dots, d => d && d.activeSelf).Length;
            if (now != lit && logo)
            {
                Console.WriteLine(Time.time.ToString("0.00") + " s: " + now + " loading dots on");
                lit = now;
            }
        }
        Console.WriteLine(Time.time.ToString("0.00") + " s: level " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\" loaded");
        foreach (string name in new[] { "logo", "Main Camera", "AdMobControl", "AudioLevel" })
        {
            Console.WriteLine("  " + name + (GameObject.Find(name) != null ? " survived the load" : " is gone"));
        }
        Console.WriteLine("Errors logged: " + Player.Errors.Count);
        if (Player.Errors.Count > 0)
        {
            Environment.Exit(1);
        }
    }
}
