/*
 * Runs a loading screen when this object is clicked. The prep canvas and loading objects appear,
 * the pointer and three scene objects are hidden, and clicks on Home and on this object are
 * switched off. Three timed paths then run side by side: a row of six dots animated by a repeating
 * invoke every three seconds, two calls on the AdMobControl component after half a second, and an
 * asynchronous load of the TOKYOGHOUL scene after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChinaLoad : MonoBehaviour {
	public Canvas prepCanvas;
	public GameObject ponterR;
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
	
	void OnMouseDown() {
        StartCoroutine(WaitForSecond3());
        prepCanvas.enabled = true;
		loadingB.SetActive(true);
		loading.SetActive(true);
		ponterR.SetActive(false);
		buttonS.SetActive(true);
		fatboi.SetActive(false);
		china.SetActive(false);
		lilbitch.SetActive(false);
		GameObject.Find("Home").GetComponent<BoxCollider2D>().enabled = false;
		// Disabling this collider stops further OnMouseDown calls, so a second click cannot start
		// the coroutines, the repeat or the scene load again.
		GetComponent<BoxCollider>().enabled = false;
		InvokeRepeating("DotRepeat", 0.5f, 3f);
		StartCoroutine(WaitForSecond());
	}
    public IEnumerator WaitForSecond(){
        yield return new WaitForSeconds(1f);
        Application.LoadLevelAsync("TOKYOGHOUL");
    }
    void DotRepeat(){
        StartCoroutine(WaitForSecond2());
    }
    /// <summary>
    /// One dot cycle lasts 5 × 0.4 + 0.8 = 2.8 s, which is shorter than the 3 s repeat, so all six
    /// dots are cleared before the next cycle begins.
    /// </summary>
    public IEnumerator WaitForSecond2(){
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
    private IEnumerator WaitForSecond3(){
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterR();
        Debug.Log("Radi");
    }
}
