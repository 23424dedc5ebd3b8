using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class BACK2TOKYO : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void OnMouseDown()
	{
		// The scene loads at frame end and this object is not persistent, so the ad's wait runs on
		// the kept AdMobControl.
		Application.LoadLevel("TOKYOGHOUL");
		GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().StartCoroutine(WaitForSecond());
	}

	IEnumerator WaitForSecond()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
		
		Debug.Log("Radi");
	}
}
