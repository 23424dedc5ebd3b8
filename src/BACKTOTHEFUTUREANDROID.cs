using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class BACKTOTHEFUTUREANDROID : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
		// Kept across scene loads so the back key works in every scene.
		DontDestroyOnLoad(this.gameObject);
	}
	
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		BackTest();
	}

	public void BackTest() 
	{
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{	
			StartCoroutine(WaitForSecond());
			// AudioLevel may be hidden by AudioLevelReturn, where Find cannot see it.
			Resources.FindObjectsOfTypeAll<AudioLevelTesting>()[0].AudioTest();
			Application.LoadLevel("Level1");
		} 
	}

	IEnumerator WaitForSecond()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
		Debug.Log("Radi");
	}
}
