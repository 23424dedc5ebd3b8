/*
 * Half a second after Start, calls BannerS on the AdMobTest1 component of the active object named
 * AdMobControl, then logs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class TestBan : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(WaitForSecond());
	}

	void Update() {
	}
	
	IEnumerator WaitForSecond()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().BannerS();
		Debug.Log("Radi");
	}
}
