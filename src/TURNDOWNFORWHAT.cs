using UnityEngine;
using System.Collections;

public class TURNDOWNFORWHAT : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnMouseDown()
    {
        // LoadLevel takes effect at the end of the frame and destroys this object, so the ad's
        // wait runs on the kept AdMobControl.
        Application.LoadLevel("LilBIATCH");
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().StartCoroutine(WaitForSecond());
    }
    IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
        Debug.Log("Radi");
    }
}
