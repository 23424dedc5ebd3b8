/*
 * When a collider tagged "clamps" enters this trigger, four coroutines start in the same frame and
 * play out on a timeline measured from that entry. At 0.4 s mediumN2 and dd/ld appear and the
 * object named "Clamps" is destroyed. At 0.5 s mediumN3 replaces dd/ld with dd2/ld2. At 0.6 s the
 * enlarged nose view with its sliders and swaps appears and the medium stages are cleared. At 1.5
 * s the clamp canvas opens, menus and tools are hidden, and the colliders are switched off.
 * UkljuciCanvas and UkljuciCol are public and reverse the hiding and the collider step.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class BigNoseTrigger : MonoBehaviour {

  public GameObject bigNose, rightC, leftC, slider, xrayT, swap, swap1, mediumN;
  public bool isSelectedC = false;
  public GameObject flaster, tissue;
  public Canvas clampCanvas;
  public GameObject clamps1, clamps2, clamps3, clamps4, clamps5, clamps6, flasteri, laser, toyz, xray, canvas, mediumN2, mediumN3, dd, ld, dd2, ld2, virusC, toyzC, animalC, homeC, backC, pSound, sliderC, pointerC, mouthN, mouthX, tuferi;

	// Use this for initialization
	void Start () {
    // Start hides everything the timeline later reveals, so the trigger starts from a clean state;
    // mouthN starts visible and mouthX hidden.
    bigNose.SetActive(false);
    leftC.SetActive(false);
    rightC.SetActive(false);
    flaster.SetActive (false);
    tissue.SetActive (false);
    clampCanvas.enabled = false;
    clamps1.SetActive (false);
    clamps2.SetActive (false);
    clamps3.SetActive (false);
    clamps4.SetActive (false);
    clamps5.SetActive (false);
    clamps6.SetActive (false);
    mediumN2.SetActive (false);
    mediumN3.SetActive (false);
    dd.SetActive (false);
    ld.SetActive (false);
    dd2.SetActive (false);
    ld2.SetActive (false);
    pSound.SetActive (false);
    sliderC.SetActive (false);
    mouthN.SetActive (true);
    mouthX.SetActive (false);
    tuferi.SetActive (false);
	}

  void OnTriggerEnter2D(Collider2D col)
  {
    // Each of the four coroutines waits on its own timer, so their order comes from the delays
    // (0.4, 0.5, 0.6, 1.5 s), not from the order of these calls.
    if (col.gameObject.tag == "clamps") {
      StartCoroutine(WaitForSecond1());
      StartCoroutine(WaitForSecond2());
      StartCoroutine (WaitAndClose (0.6f));
      StartCoroutine(WaitForSecond());
    }
  }

  IEnumerator WaitAndClose(float time)
  { 
    yield return new WaitForSeconds (time);
    bigNose.SetActive(true);
    flaster.SetActive (true);
    tuferi.SetActive (true);
    leftC.SetActive(true);
    rightC.SetActive(true);
    slider.SetActive (true);
    xrayT.SetActive (true);
    swap.SetActive (true);
    swap1.SetActive (true);
    // This runs at 0.6 s, after mediumN2/mediumN3 and dd2/ld2 were shown at 0.4 and 0.5 s. It
    // clears them so only the big-nose view remains.
    mediumN.SetActive (false);
    mediumN2.SetActive (false);
    mediumN3.SetActive (false);
    dd2.SetActive (false);
    ld2.SetActive (false);
    pointerC.SetActive (false);
    mouthN.SetActive (true);
    mouthX.SetActive (false);
  }
  IEnumerator WaitForSecond()
  { 
    yield return new WaitForSeconds(1.5f);
    pSound.SetActive (true);
    clampCanvas.enabled = true;
    clamps1.SetActive (true);
    clamps2.SetActive (true);
    clamps3.SetActive (true);
    clamps4.SetActive (true);
    clamps5.SetActive (true);
    clamps6.SetActive (true);
    flasteri.SetActive (false);
    laser.SetActive (false);
    toyz.SetActive (false);
    xray.SetActive (false);
    canvas.SetActive (false);
    virusC.SetActive (false);
    toyzC.SetActive (false);
    animalC.SetActive (false);
    homeC.SetActive (false);
    sliderC.SetActive (false);
    backC.SetActive (false);
    // A disabled collider reports no trigger events, so a later "clamps" entry cannot restart the
    // sequence. Neither UkljuciCanvas nor UkljuciCol turns this collider back on.
    GetComponent<BoxCollider2D> ().enabled = false;
    // GameObject.Find returns only active objects. If ObjMiniGame or ObjMiniGame2 is inactive or
    // has no BoxCollider2D, this throws, and the coroutine stops before IskljuciCol runs.
    GameObject.Find ("ObjMiniGame").GetComponent<BoxCollider2D> ().enabled = false;
    GameObject.Find ("ObjMiniGame2").GetComponent<BoxCollider2D> ().enabled = false;
    // This runs last, after the menus above are hidden, so none of the named tools can be dragged
    // while the clamp canvas is open.
    IskljuciCol ();
  }

  IEnumerator WaitForSecond1()
  { 
    yield return new WaitForSeconds(0.4f);
    mediumN2.SetActive (true);
    dd.SetActive (true);
    ld.SetActive (true);
    // The destroy happens at 0.4 s, well before the 1.5 s step that opens the clamp canvas.
    Destroy (GameObject.Find ("Clamps"));
  }

  IEnumerator WaitForSecond2()
  { 
    yield return new WaitForSeconds(0.5f);
    // Here dd/ld, turned on at 0.4 s, give way to dd2/ld2 a tenth of a second later; WaitAndClose
    // hides dd2/ld2 again at 0.6 s.
    mediumN3.SetActive (true);
    dd.SetActive (false);
    ld.SetActive (false);
    dd2.SetActive (true);
    ld2.SetActive (true);

  }
  /// <summary>
  /// This restores the objects hidden at 1.5 s and the two mini-game colliders. It does not close
  /// clampCanvas, the six clamps, pSound or pointerC.
  /// </summary>
  public void UkljuciCanvas()
  {
    flasteri.SetActive (true);
    laser.SetActive (true);
    toyz.SetActive (true);
    xray.SetActive (true);
    canvas.SetActive (true);
    virusC.SetActive (true);
    toyzC.SetActive (true);
    animalC.SetActive (true);
    homeC.SetActive (true);
    backC.SetActive (true);
    sliderC.SetActive (true);
    GameObject.Find ("ObjMiniGame").GetComponent<BoxCollider2D> ().enabled = true;
    GameObject.Find ("ObjMiniGame2").GetComponent<BoxCollider2D> ().enabled = true;
  }

  /// <summary>
  /// Each named object must be active when this runs, because Find skips inactive objects and the
  /// next GetComponent call would then fail.
  /// </summary>
  public void IskljuciCol()
  {
    GameObject.Find ("XrayItem").GetComponent<BoxCollider2D> ().enabled = false;
    GameObject.Find ("Pumpica").GetComponent<BoxCollider2D> ().enabled = false;
    GameObject.Find ("Pipeta").GetComponent<BoxCollider2D> ().enabled = false;
    // flaster, stapici and vacuumcleaner use 3D BoxCollider while the others use BoxCollider2D; the
    // types must match the scene objects.
    GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = false;
    GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = false;
    GameObject.Find("stapici").GetComponent<BoxCollider>().enabled = false;
    GameObject.Find("spric").GetComponent<BoxCollider2D>().enabled = false;
    GameObject.Find("razer").GetComponent<BoxCollider2D>().enabled = false;
    GameObject.Find("pasta").GetComponent<BoxCollider2D>().enabled = false;
    GameObject.Find("vacuumcleaner").GetComponent<BoxCollider>().enabled = false;
    GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled = false;
    GameObject.Find("testSwapBack").GetComponent<BoxCollider2D>().enabled = false;
    // The tuferi object is the only name guarded against being absent. Find returns null whenever
    // it is inactive, as it is from Start until the 0.6 s step.
    if (GameObject.Find ("tuferi") != null) {
      GameObject.Find ("tuferi").GetComponent<BoxCollider2D> ().enabled = false;
    }
  }
  /// <summary>
  /// This mirrors IskljuciCol name for name and type for type, so the two lists must be changed
  /// together.
  /// </summary>
  public void UkljuciCol()
  {
    GameObject.Find ("XrayItem").GetComponent<BoxCollider2D> ().enabled = true;
    GameObject.Find ("Pumpica").GetComponent<BoxCollider2D> ().enabled = true;
    GameObject.Find ("Pipeta").GetComponent<BoxCollider2D> ().enabled = true;
    GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = true;
    GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = true;
    GameObject.Find("stapici").GetComponent<BoxCollider>().enabled = true;
    GameObject.Find("spric").GetComponent<BoxCollider2D>().enabled = true;
    GameObject.Find("razer").GetComponent<BoxCollider2D>().enabled = true;
    GameObject.Find("pasta").GetComponent<BoxCollider2D>().enabled = true;
    GameObject.Find("vacuumcleaner").GetComponent<BoxCollider>().enabled = true;
    GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled = true;
    GameObject.Find("testSwapBack").GetComponent<BoxCollider2D>().enabled = true;
    if (GameObject.Find ("tuferi") != null) {
      GameObject.Find ("tuferi").GetComponent<BoxCollider2D> ().enabled = true;
    }
  }
}
