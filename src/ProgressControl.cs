/*
 * Tracks which treatment steps the player has finished, through eleven public flags that other
 * scripts set, and shows a progress panel with an icon for each finished step. EnableCanvas opens
 * or closes the panel. While the panel is open, IskljuciCol switches off the colliders of the
 * scene tools so they can't be clicked through it, and closing the panel turns them back on with
 * UkljuciCol. Update polls GlassesG and unlocks the glasses after a delay once ten of the flags
 * are set. SveGotovo, which RPB calls after setting xrayU, shows the victory screen and requests
 * ads once razerU is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class ProgressControl : MonoBehaviour
{

    /// <summary>
    /// Panel icons, one per step; EnableCanvas shows each one only while its matching flag below is
    /// true.
    /// </summary>
    public GameObject flaster;
    public GameObject pumpa;
    public GameObject laser;
    public GameObject xray;
    public GameObject pipeta;
    public GameObject stapic;
    public GameObject razer;
    public GameObject spric;
    public GameObject usisivac;
    public GameObject krema;
    public GameObject tuferi;

    /// <summary>
    /// Step-completion flags, set to true from other scripts (RPB sets xrayU); nothing in this
    /// class resets them.
    /// </summary>
    public bool flasterUradjen = false;
    public bool pumpaU = false;
    public bool laserU = false;
    public bool xrayU = false;
    public bool pipetaU = false;
    public bool stapicU = false;
    public bool razerU = false;
    public bool spricU = false;
    public bool usisivacU = false;
    public bool kremaU = false;
    public bool tuferiU = false;

    /// <summary>
    /// Whether the progress panel is open. EnableCanvas toggles it, and SliderCanvasShutter clears
    /// it when it closes the panel itself.
    /// </summary>
    public bool ukljucen = false;

    public GameObject homeC;
    public GameObject xBut;
    public GameObject CBut;

    public GameObject drama;
    public GameObject victoryC;
    public GameObject winS;
    public GameObject xButton;
    /// <summary>
    /// Guards the victory screen so it opens once even if SveGotovo is called again later.
    /// </summary>
    public bool victory = false;

    public GameObject naocale;

    /// <summary>
    /// Set true in Start and cleared as the glasses unlock begins, so WaitForSecond1 is started
    /// only once.
    /// </summary>
    public bool naocareCheck = false;
    public GameObject okoD;
    public GameObject okoL;
    public GameObject lockC;
    // Use this for initialization

    void Start()
    {
        drama.SetActive(false);
        winS.SetActive(false);
        xButton.SetActive(false);
        homeC.SetActive(false);

        // The glasses stay unclickable until WaitForSecond1 re-enables this collider.
        naocale.GetComponent<BoxCollider2D>().enabled = false;
        naocareCheck = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame; clearing the flag first stops later frames from starting a second
        // unlock coroutine.
        if (GlassesG() == true && naocareCheck == true)
        {
            naocareCheck = false;
            StartCoroutine(WaitForSecond1());
        }
    }

    public void EnableCanvas()
    {
        ukljucen = !ukljucen;
        // Colliders go off in both branches; the closing branch turns them straight back on, so
        // they stay off only while the panel is open.
        IskljuciCol();

        if (ukljucen == false)
        {
            IskljuciCanvas();
           UkljuciCol();
        }
        else
        {
            drama.SetActive(true);
            xButton.SetActive(true);

            // Only finished steps get an icon; the others stay hidden from the last IskljuciCanvas
            // or their scene state.
            if (flasterUradjen == true)
            {
                flaster.SetActive(true);
            }
            if (pumpaU == true)
            {
                pumpa.SetActive(true);
            }
            if (laserU == true)
            {
                laser.SetActive(true);
            }
            if (xrayU == true)
            {
                xray.SetActive(true);
            }
            if (pipetaU == true)
            {
                pipeta.SetActive(true);
            }
            if (stapicU == true)
            {
                stapic.SetActive(true);
            }
            if (razerU == true)
            {
                razer.SetActive(true);
            }
            if (spricU == true)
            {
                spric.SetActive(true);
            }
            if (usisivacU == true)
            {
                usisivac.SetActive(true);
            }
            if (kremaU == true)
            {
                krema.SetActive(true);
            }
            if (tuferiU == true)
            {
                tuferi.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides the panel and all eleven icons but leaves ukljucen unchanged, so callers outside
    /// EnableCanvas must clear it themselves, as SliderCanvasShutter does.
    /// </summary>
    public void IskljuciCanvas()
    {
        drama.SetActive(false);
        flaster.SetActive(false);
        pumpa.SetActive(false);
        laser.SetActive(false);
        xray.SetActive(false);
        pipeta.SetActive(false);
        stapic.SetActive(false);
        razer.SetActive(false);
        spric.SetActive(false);
        usisivac.SetActive(false);
        krema.SetActive(false);
        tuferi.SetActive(false);
        xButton.SetActive(false);
    }

    public bool GlassesG()
    {
        // True only when all ten flags other than razerU are set; razerU is checked on its own by
        // CeloGotovo.
        if (flasterUradjen == true && pumpaU == true && laserU == true && xrayU == true && pipetaU == true && stapicU == true  && spricU == true && usisivacU == true && kremaU == true && tuferiU == true)
        {
            return true;
        }
        else
            return false;
    }

    public bool CeloGotovo()
    {
        if (razerU == true)
        {
            return true;
        }
        else
            return false;
    }

    public void SveGotovo()
    {
        if (CeloGotovo() == true)
        {
            // Both coroutines start together, so the ad request comes at 0.5 s and the victory
            // screen at 1.5 s after this call.
            StartCoroutine(WaitForSecond());

            StartCoroutine(WaitForSecond3());
        }
    }

    IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(1.5f);

        if (victory == false)
        {
            victory = true;
            victoryC.SetActive(true);
            // The GameObject and its Canvas component are both switched on, since either one being
            // off keeps the screen hidden.
            victoryC.GetComponent<Canvas>().enabled = true; 
            CBut.SetActive(true);
            xBut.SetActive(true);
            winS.SetActive(true);
            homeC.SetActive(true);
        }
    }

    IEnumerator WaitForSecond1()
    {
        yield return new WaitForSeconds(1.5f);
        naocale.GetComponent<BoxCollider2D>().enabled = true;
        okoD.SetActive(false);
        okoL.SetActive(false);
        // GameObject.Find returns only active objects, so each named object must still be active
        // when this runs, or SetActive is called on null and throws.
        GameObject.Find("clamps3").SetActive(false);
        GameObject.Find("clamps4").SetActive(false);
        GameObject.Find("Desna Zenica").SetActive(false);
        GameObject.Find("Leva").SetActive(false);
        lockC.SetActive(false);
    }

    /// <summary>
    /// Looks objects up by name on every call. testSwap, testSwapBack and ZeniceObj have no check,
    /// so they must be active whenever this runs. flaster and stapici use a 3D BoxCollider, while
    /// the rest use BoxCollider2D.
    /// </summary>
    public void IskljuciCol()
    {
        if(GameObject.Find("XrayItem").GetComponent<BoxCollider2D>() != null)
        GameObject.Find("XrayItem").GetComponent<BoxCollider2D>().enabled = false;

        if (GameObject.Find("Pipeta").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("Pipeta").GetComponent<BoxCollider2D>().enabled = false;

        if (GameObject.Find("flaster") != null)
            GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = false;

        if (GameObject.Find("Capsule").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = false;

        if (GameObject.Find("stapici") != null)
            GameObject.Find("stapici").GetComponent<BoxCollider>().enabled = false;

        if (GameObject.Find("spric").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("spric").GetComponent<BoxCollider2D>().enabled = false;

        if (GameObject.Find("pasta").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("pasta").GetComponent<BoxCollider2D>().enabled = false;

        GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("testSwapBack").GetComponent<BoxCollider2D>().enabled = false;

        if (GameObject.Find("tuferi") != null)
            GameObject.Find("tuferi").GetComponent<BoxCollider2D>().enabled = false;

        GameObject.Find("ZeniceObj").GetComponent<BoxCollider2D>().enabled = false;
        if (GameObject.Find("Lenses").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("Lenses").GetComponent<BoxCollider2D>().enabled = false;
    }

    /// <summary>
    /// Re-enables the same colliders that IskljuciCol disables, with the same collider types and
    /// the same name lookups, in a different order.
    /// </summary>
    public void UkljuciCol()
    {
        if (GameObject.Find("XrayItem").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("XrayItem").GetComponent<BoxCollider2D>().enabled = true;

        if (GameObject.Find("Pipeta").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("Pipeta").GetComponent<BoxCollider2D>().enabled = true;

        if (GameObject.Find("Capsule").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = true;

        if (GameObject.Find("stapici") != null)
            GameObject.Find("stapici").GetComponent<BoxCollider>().enabled = true;

        if (GameObject.Find("spric").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("spric").GetComponent<BoxCollider2D>().enabled = true;

        if (GameObject.Find("pasta").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("pasta").GetComponent<BoxCollider2D>().enabled = true;

        GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("testSwapBack").GetComponent<BoxCollider2D>().enabled = true;

        if (GameObject.Find("tuferi") != null)
            GameObject.Find("tuferi").GetComponent<BoxCollider2D>().enabled = true;

        GameObject.Find("ZeniceObj").GetComponent<BoxCollider2D>().enabled = true;

        if (GameObject.Find("flaster") != null)
            GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = true;

        if (GameObject.Find("Lenses").GetComponent<BoxCollider2D>() != null)
            GameObject.Find("Lenses").GetComponent<BoxCollider2D>().enabled = true;
    }

    IEnumerator WaitForSecond3()
    {
        yield return new WaitForSeconds(0.5f);
        // The AdMobControl object must carry an AdMobTest1; InterS is called before InterR.
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterR();
        Debug.Log("Radi");
    }
}
