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
      // The ad object is destroyed on this same press, so the coroutine looks up the one that
      // "Menu" brings; this object is kept through the load until then.
      DontDestroyOnLoad(gameObject);
      StartCoroutine(WaitForSecond());
      Application.LoadLevel("Menu");
      Destroy(GameObject.Find("AudioPlay"));
      Destroy(GameObject.Find("AdMobControl"));
    }
  }

  IEnumerator WaitForSecond()
  { 
    yield return new WaitForSeconds(0.1f);
    Destroy(gameObject);
    GameObject.Find("AdMobControl").GetComponent<AdMobTest1> ().InterS ();
    Debug.Log ("Radi");
  }

}
