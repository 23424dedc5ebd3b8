/*
 * Tapping the box plays a timed sequence driven by nine coroutines started in the same frame. The
 * clamps slide in, then at 0.7 s and 0.8 s they swap from clamps1/5 to clamps2/6 while the mouth
 * changes back. At 1.0 s the enlarged nose and eye views appear with their sliders and tools. From
 * 1.0 s to 1.6 s those views pulse in scale. At 2.0 s the clamp canvas with six clamps opens and
 * the box is switched off.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class BigNoseTrigger1 : MonoBehaviour {
  public GameObject bigNose, bigEye, eyes1, eyes2, eyes3, eyes4, clamps1, clamps2, clamps3, clamps4, clamps5, clamps6, clampsC, clamp1, clamp2, clamp3, clamp4, clamp5, clamp6, box, leviSlider, desniSlider, testSwap, testSwap1, krmelje, maramica, tuferi, dogSound, windowSound, ustaN, ustaX;
  public Canvas clampsCC;

	// Use this for initialization
	void Start () {
    bigNose.SetActive(false);
    bigEye.SetActive(false);
    eyes1.SetActive(true);
    eyes2.SetActive(false);
    eyes3.SetActive(true);
    eyes4.SetActive(false);
    clamps2.SetActive (false);
    clamps3.SetActive (false);
    clamps4.SetActive (false);
    clamps6.SetActive (false);
    clampsC.SetActive (false);
    box.SetActive (true);
    leviSlider.SetActive (false);
    desniSlider.SetActive (false);
    testSwap.SetActive (false);
    testSwap1.SetActive (false);
    krmelje.SetActive (false);
    maramica.SetActive (false);
    tuferi.SetActive (false);
    dogSound.SetActive (false);
    windowSound.SetActive (false);
	}

  void OnMouseDown()
  {
    // Only the renderer and collider are turned off so the box stays active, keeping coroutines on
    // this object running until WaitForSeconds9 deactivates it, and cannot be tapped again.
    box.GetComponent<SpriteRenderer> ().enabled = false;
    box.GetComponent<BoxCollider2D> ().enabled = false;
    dogSound.SetActive (true);
    ustaN.SetActive (false);
    ustaX.SetActive (true);
    // If no active BoxPointer exists, Find returns null and this line throws. None of the
    // coroutines below would then start.
    GameObject.Find ("BoxPointer").SetActive (false);
      // Both objects must carry a GUISlide component. Their slide starts here, 0.7 s before
      // WaitForSecond1 activates them.
      clamps1.GetComponent<GUISlide>().StartSlidingIn();
      clamps5.GetComponent<GUISlide>().StartSlidingIn();
    StartCoroutine(WaitForSecond1());
    StartCoroutine(WaitForSecond2());
    StartCoroutine (WaitAndClose (1.0f));
    StartCoroutine(WaitForSecond3());
    StartCoroutine(WaitForSecond4());
    StartCoroutine(WaitForSecond5());
    StartCoroutine(WaitForSecond6());
    StartCoroutine(WaitForSecond7());
    StartCoroutine(WaitForSeconds9());

  }
  IEnumerator WaitAndClose(float time)
  { 
    yield return new WaitForSeconds (time);
    bigNose.SetActive(true);
    bigEye.SetActive (true);
    clamps2.SetActive (false);
    clamps6.SetActive (false);
    // The pair clamps3/4 takes over from clamps2/6, which WaitForSecond2 showed at 0.8 s.
    clamps3.SetActive (true);
    clamps4.SetActive (true);
    eyes2.SetActive (false);
    leviSlider.SetActive (true);
    desniSlider.SetActive (true);
    testSwap.SetActive (true);
    testSwap1.SetActive (true);
    maramica.SetActive (true);
    tuferi.SetActive (true);
  }

  IEnumerator WaitForSecond1()
  { 
    yield return new WaitForSeconds(0.7f);
      clamps1.SetActive(true);
      clamps5.SetActive(true);
    ustaN.SetActive (true);
    ustaX.SetActive (false);
  }

  IEnumerator WaitForSecond2()
  { 
    yield return new WaitForSeconds(0.8f);
    eyes2.SetActive (true);
      clamps1.SetActive(false);
    clamps2.SetActive (true);

      clamps5.SetActive(false);
    clamps6.SetActive (true);
  }

  IEnumerator WaitForSecond3()
  { 
    yield return new WaitForSeconds(1.0f);
    // The pulse steps are 1.0 s → 4/6, 1.2 s → 4.5/6.3, 1.3 s → 5/6.7, 1.4 s → 4.5/6.3 and 1.6 s →
    // 3.8/5.7 (clamps/nose and eye). The nose and eye swell and then settle slightly smaller.
    clamps3.transform.localScale = new Vector3(4, 4, 4);
    bigNose.transform.localScale = new Vector3(6, 6, 6);
    // The negative x mirrors clamps4 horizontally against clamps3 while keeping the same size.
    clamps4.transform.localScale = new Vector3(-4, 4, 4);
    bigEye.transform.localScale = new Vector3(6, 6, 6);

  }
  IEnumerator WaitForSecond4()
  { 
    yield return new WaitForSeconds(1.2f);
    clamps3.transform.localScale = new Vector3(4.5f, 4.5f, 4.5f);
    bigNose.transform.localScale = new Vector3(6.3f, 6.3f, 6.3f);
    clamps4.transform.localScale = new Vector3(-4.5f, 4.5f, 4.5f);
    bigEye.transform.localScale = new Vector3(6.3f, 6.3f, 6.3f);
  }
  IEnumerator WaitForSecond5()
  { 
    yield return new WaitForSeconds(1.3f);
    clamps3.transform.localScale = new Vector3(5, 5, 5);
    bigNose.transform.localScale = new Vector3(6.7f, 6.7f, 6.7f);
    clamps4.transform.localScale = new Vector3(-5, 5, 5);
    bigEye.transform.localScale = new Vector3(6.7f, 6.7f, 6.7f);
  }
  IEnumerator WaitForSecond6()
  { 
    yield return new WaitForSeconds(1.4f);
    clamps3.transform.localScale = new Vector3(4.5f, 4.5f, 4.5f);
    bigNose.transform.localScale = new Vector3(6.3f, 6.3f, 6.3f);
    clamps4.transform.localScale = new Vector3(-4.5f, 4.5f, 4.5f);
    bigEye.transform.localScale = new Vector3(6.3f, 6.3f, 6.3f);
  }
  IEnumerator WaitForSecond7()
  { 
    yield return new WaitForSeconds(1.6f);
    // The final step leaves the clamps below the 4 they started the pulse at.
    clamps3.transform.localScale = new Vector3(3.8f, 3.489506f, 3.8f);
    bigNose.transform.localScale = new Vector3(5.7f, 5.7f, 5.7f);
    clamps4.transform.localScale = new Vector3(-3.8f, 3.489506f, 3.8f);
    bigEye.transform.localScale = new Vector3(5.7f, 5.7f, 5.7f);
  }
  IEnumerator WaitForSeconds9()
  { 
    yield return new WaitForSeconds(2.0f);
    clampsC.SetActive (true);
    clampsCC.enabled = true;
    clamp1.SetActive(true);
    clamp2.SetActive(true);
    clamp3.SetActive(true);
    clamp4.SetActive(true);
    clamp5.SetActive(true);
    clamp6.SetActive(true);
    windowSound.SetActive (true);
    // The box is deactivated here, at 2.0 s, after every earlier coroutine has already fired.
    box.SetActive (false);
    krmelje.SetActive (true);
  }
}
