/*
 * Starts loading the scene FATBOII when this object is clicked, and fills the wait with a loading
 * canvas and a row of six dots that light up in turn. Start hides the canvas, the dots and the
 * loading objects. OnMouseDown shows them, hides the three character objects and the pointer, and
 * turns off this object's BoxCollider and the BoxCollider2D on the object named Home, so neither
 * can be clicked again. Counting from the click, WaitForSecond3 fires at 0.5 s, the dot cycle
 * begins at 0.5 s and repeats every 3 s, and the scene load starts at 1 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FatBoiLoad : MonoBehaviour {
    public Canvas prepCanvas;
    /// <summary>
    /// Hidden on click; Start leaves it as the scene has it.
    /// </summary>
    public GameObject ponterR;
    /// <summary>
    /// dot1 to dot6 are lit one by one in WaitForSecond2 and all cleared at its end.
    /// </summary>
    public GameObject dot1;
    public GameObject dot2;
    public GameObject dot3;
    public GameObject dot4;
    public GameObject dot5;
    public GameObject dot6;
    public GameObject china;
    public GameObject lilbitch;
    public GameObject fatboi;
    public GameObject loadingB;
    public GameObject loading;
    public GameObject buttonS;

	// Use this for initialization
	void Start () {
        // Everything the click will show starts hidden, while the character objects and ponterR
        // keep their scene state.
        prepCanvas.enabled = false;
        dot1.SetActive(false);
        dot2.SetActive(false);
        dot3.SetActive(false);
        dot4.SetActive(false);
        dot5.SetActive(false);
        dot6.SetActive(false);
        loadingB.SetActive(false);
        loading.SetActive(false);
        buttonS.SetActive(false);
	}

	void OnMouseDown(){
		// Started first, but its body waits 0.5 s, so its place among the lines below does not
		// change what it calls.
		StartCoroutine (WaitForSecond3());
        prepCanvas.enabled = true;
        loadingB.SetActive(true);
        loading.SetActive(true);
        ponterR.SetActive(false);
        buttonS.SetActive(true);
        fatboi.SetActive(false);
        china.SetActive(false);
        lilbitch.SetActive(false);
		// GameObject.Find returns null when no active object is named Home; this line then throws
		// and the lines after it do not run.
		GameObject.Find("Home").GetComponent<BoxCollider2D>().enabled = false;
        GetComponent<BoxCollider>().enabled = false;
        // The first dot cycle runs at 0.5 s, then one runs every 3 s, and nothing in this class
        // cancels it.
        InvokeRepeating("DotRepeat", 0.5f, 3f);
        StartCoroutine(WaitForSecond());
	}

    /// <summary>
    /// Waits one second, then starts loading FATBOII in the background. The returned operation is
    /// not kept, so the scene switches as soon as loading completes.
    /// </summary>
    public IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevelAsync("FATBOII");
    }

    /// <summary>
    /// InvokeRepeating calls this by name, so renaming it stops the dot loop without a compile
    /// error.
    /// </summary>
    void DotRepeat()
    {
        StartCoroutine(WaitForSecond2());
    }

    /// <summary>
    /// One dot cycle: the dots light 0.4 s apart, at 0, 0.4, 0.8, 1.2 and 1.6 s. All six stay lit
    /// for 0.8 s and clear at 2.8 s, which leaves 0.2 s dark before the next 3 s cycle.
    /// </summary>
    public IEnumerator WaitForSecond2()
    {
        dot1.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        dot2.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        dot3.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        dot4.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        dot5.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        dot6.SetActive(true);
        yield return new WaitForSeconds(0.8f);
        dot1.SetActive(false);
        dot2.SetActive(false);
        dot3.SetActive(false);
        dot4.SetActive(false);
        dot5.SetActive(false);
        dot6.SetActive(false);
    }
    /// <summary>
    /// Half a second after the click, calls InterS and then InterR on the AdMobTest1 component of
    /// the object named AdMobControl. Find and GetComponent run once for each call.
    /// </summary>
    IEnumerator WaitForSecond3()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterR();
        Debug.Log("Radi");
    }
}
