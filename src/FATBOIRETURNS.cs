using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FATBOIRETURNS : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnMouseDown(){

		// A click loads "FATBOII" directly, without any loading overlay. The load destroys this
		// object, so the ad's wait runs on the kept AdMobControl.
		Application.LoadLevel("FATBOII");
		GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().StartCoroutine(WaitForSecond());

	}
    private IEnumerator WaitForSecond(){
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
        Debug.Log("Radi");
    }
}
