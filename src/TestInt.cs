using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class TestInt : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(WaitForSecond());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator WaitForSecond()
	{
		// The delay gives the ad object time to start; then the interstitial is shown and a new
		// one requested.
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
		GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterR();
		Debug.Log("Radi");
	}
}
