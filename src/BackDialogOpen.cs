/*
 * Clicking this object opens a dialog made of backCanvas, backC, cb and xb, which Start hides at
 * launch. The click also hides the play-area objects toyz, back, canvas and, when assigned,
 * flasteri and xray. A half-second coroutine then asks the AdMobControl object to run InterS. The
 * public UkljuciCanvas re-shows the play-area objects but leaves the dialog parts as they are.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class BackDialogOpen : MonoBehaviour {

  public Canvas backCanvas; 
  public GameObject backC;
  public GameObject flasteri;
  public GameObject xray;
  public GameObject toyz;
  public GameObject back;
  public GameObject canvas;
  public GameObject xb;
  public GameObject cb;
  

	// Use this for initialization
	void Start () {
    backCanvas.enabled = false;
    backC.SetActive(false);
    cb.SetActive (false);
    xb.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  void OnMouseDown ()
  {
    backCanvas.enabled = true;
    backC.SetActive(true);
    cb.SetActive (true);
    xb.SetActive (true);
    // After the 0.5 second wait, an active object named AdMobControl carrying an AdMobTest1
    // component must exist.
    StartCoroutine(WaitForSecond());

    // Only flasteri and xray are null-checked, so they may be left unassigned.
    if (flasteri != null) {
      flasteri.SetActive (false);
    }

    if (xray != null) {
      xray.SetActive (false);
    }

    toyz.SetActive (false);
    back.SetActive (false);
    canvas.SetActive (false);
  }
  public void UkljuciCanvas()
  {
    if (flasteri != null) {
      flasteri.SetActive (true);
    }

    if (xray != null) {
      xray.SetActive (true);
    }

    toyz.SetActive (true);
    back.SetActive (true);
    canvas.SetActive (true);
  }
  IEnumerator WaitForSecond()
  { 
    yield return new WaitForSeconds(0.5f);
    GameObject.Find("AdMobControl").GetComponent<AdMobTest1> ().InterS ();
    Debug.Log ("IntShown");
  }
}
