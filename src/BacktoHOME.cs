using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class BacktoHOME : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
    BackTest ();
	}

  /// <summary>
  /// Escape goes to "Menu" and destroys the persistent audio and ad objects.
  /// </summary>
  public void BackTest()
  {
    if (Input.GetKeyDown(KeyCode.Escape))
    {
      // The ad object is destroyed on this same press, so by the time 0.1 seconds pass the lookup
      // in the coroutine finds nothing.
      StartCoroutine(WaitForSecond());
      Application.LoadLevel("Menu");
      Destroy(GameObject.Find("AudioPlay"));
      Destroy(GameObject.Find("AdMobControl"));
    }
  }

  IEnumerator WaitForSecond()
  { 
    yield return new WaitForSeconds(0.1f);
    GameObject.Find("AdMobControl").GetComponent<AdMobTest1> ().InterS ();
    Debug.Log ("Radi");
  }

}
