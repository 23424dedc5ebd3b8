using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Survives scene loads so GetLevelBack can still report the return after "Level1" loads.
/// </summary>
public class BackToTheFuture : MonoBehaviour {

  public bool levelBack;

	// Use this for initialization
	void Awake () {
    DontDestroyOnLoad(this.gameObject);
	}
	void Start () {

	}

  /// <summary>
  /// The flag is set before loading so a later reader sees the return; the coroutine lives on
  /// because this object is not destroyed.
  /// </summary>
  public void OnMouseDown()
  {
    levelBack = true;
    StartCoroutine(WaitForSecond());
    // AudioLevel is looked up while this scene is still current, since LoadLevel finishes at the
    // end of the frame; AudioLevelReturn may have hidden it, where Find cannot see it.
    Application.LoadLevel("Level1");
    Resources.FindObjectsOfTypeAll<AudioLevelTesting>()[0].AudioTest();
  }
  public bool GetLevelBack()
  {
    return levelBack;
  }
  IEnumerator WaitForSecond()
  { 
    yield return new WaitForSeconds(0.5f);
    GameObject.Find("AdMobControl").GetComponent<AdMobTest1> ().InterS ();
    Debug.Log ("Radi");
  }
}
