/*
 * Quits the app when Escape is pressed, which on Android is also the back button, and first starts
 * a delayed interstitial-ad request on AdMobControl.
 */
using UnityEngine;
using System.Collections;

public class QuitGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        BackTest();
	
	}

    public void BackTest()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The coroutine runs on this object, 0.5 s after the press.
            StartCoroutine(WaitForSecond());
            Application.Quit();
        }
    }
    IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
        Debug.Log("INTWORKING");
    }
}
