using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The base of every test: an empty scene with a main camera, and builders for the objects that a
/// scene would hold, their fields set as the inspector would.
/// </summary>
public abstract class Kit
{
    protected Kit()
    {
        Player.Reset();
        GameObject cam = Go("Main Camera", typeof(Camera));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        // The game's unlock flags are static: every test starts with them off, as the app does.
        VideoController.VideoOdgledan1 = VideoController.Video2 = VideoController.Video3 =
            VideoController.Video4 = VideoController.Video5 = false;
    }

    /// <summary>A plain object, under parent if given.</summary>
    protected static GameObject Go(string name, params Type[] components)
    {
        return new GameObject(name, components);
    }

    protected static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        GameObject go = Go(name, components);
        go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>A sprite that can be clicked and touched: SpriteRenderer and BoxCollider2D.</summary>
    protected static GameObject Sprite2D(string name, string tag = "Untagged")
    {
        GameObject go = Go(name, typeof(SpriteRenderer), typeof(BoxCollider2D));
        go.tag = tag;
        return go;
    }

    /// <summary>A sprite with a 3D BoxCollider.</summary>
    protected static GameObject Sprite3D(string name, string tag = "Untagged")
    {
        GameObject go = Go(name, typeof(SpriteRenderer), typeof(BoxCollider));
        go.tag = tag;
        return go;
    }

    /// <summary>Adds a script to go with its fields set before Awake, as a scene load does.</summary>
    protected static T Script<T>(GameObject go, Action<T> set = null) where T : MonoBehaviour
    {
        bool active = go.activeSelf;
        go.SetActive(false);
        T script = go.AddComponent<T>();
        set?.Invoke(script);
        go.SetActive(active);
        return script;
    }

    protected static Sprite Art(string name)
    {
        return new Sprite { name = name };
    }

    protected static SpriteRenderer R(GameObject go)
    {
        return go.GetComponent<SpriteRenderer>();
    }

    /// <summary>The screen point over a world position, for pointer input.</summary>
    protected static Vector3 ScreenAt(Vector3 world)
    {
        return Camera.main.WorldToScreenPoint(world);
    }

    /// <summary>AdMobControl, kept across loads, with the ad plugin stand-in.</summary>
    protected static AdMobPlugin Ads()
    {
        GameObject go = Go("AdMobControl");
        AdMobPlugin plugin = go.AddComponent<AdMobPlugin>();
        go.AddComponent<AdMobTest1>();
        return plugin;
    }

    /// <summary>
    /// The treatment scene's tools that many scripts look up by name, with the colliders the scene
    /// gives them, and SliderCanvas with its ProgressControl.
    /// </summary>
    protected static ProgressControl Tools()
    {
        foreach (string name in new[] { "XrayItem", "Pipeta", "Capsule", "spric", "pasta", "testSwap", "testSwapBack", "tuferi", "ZeniceObj", "Lenses" })
        {
            Sprite2D(name);
        }
        Sprite3D("flaster");
        Sprite3D("stapici");
        GameObject slider = Go("SliderCanvas");
        return Script<ProgressControl>(slider, p =>
        {
            p.flaster = Child(slider, "iconFlaster");
            p.pumpa = Child(slider, "iconPumpa");
            p.laser = Child(slider, "iconLaser");
            p.xray = Child(slider, "iconXray");
            p.pipeta = Child(slider, "iconPipeta");
            p.stapic = Child(slider, "iconStapic");
            p.razer = Child(slider, "iconRazer");
            p.spric = Child(slider, "iconSpric");
            p.usisivac = Child(slider, "iconUsisivac");
            p.krema = Child(slider, "iconKrema");
            p.tuferi = Child(slider, "iconTuferi");
            p.homeC = Child(slider, "homeC");
            p.xBut = Child(slider, "xBut");
            p.CBut = Child(slider, "CBut");
            p.drama = Child(slider, "progressCanvas");
            p.victoryC = Child(slider, "victoryC", typeof(Canvas));
            p.winS = Child(slider, "winS");
            p.xButton = Child(slider, "xButton");
            p.naocale = Sprite2D("naocale");
            p.okoD = Go("okoD");
            p.okoL = Go("okoL");
            p.lockC = Go("lockC");
        });
    }

    protected static void NoErrors()
    {
        Assert.Empty(Player.Errors);
    }
}
