/*
 * Each eye pair blinks about every three seconds. Awake hides all lids and schedules four
 * repeating calls offset by 0.2 s (0.5, 0.7, 0.9 and 1.1 s). Each call starts a coroutine that
 * shows its lids after 0.3 s and hides them 0.4 s later. For example, kapakC/kapakD close at 0.8
 * s, open at 1.2 s, and close again at 3.8 s.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Blinking : MonoBehaviour {

  public GameObject kapakC, kapakD, kapakR, kapakL, kapakO, kapakO1, kapakL1;

	// Use this for initialization
	void Awake () {
    kapakC.SetActive(false);
    kapakD.SetActive(false);
    kapakR.SetActive(false);
    kapakL.SetActive(false);
    kapakO.SetActive(false);
    kapakO1.SetActive(false);
    kapakL1.SetActive(false);

    // InvokeRepeating finds methods by their string name, so these strings must match the method
    // names exactly. Because each blink takes 0.7 s and the period is 3 s, one pair's blinks never
    // overlap.
    InvokeRepeating("RandomZatvor", 0.5f, 3.0f);
    InvokeRepeating("OliverZatvor", 0.7f, 3.0f);
    InvokeRepeating("RyanZatvor", 0.9f, 3.0f);
    InvokeRepeating("LilZatvor",1.1f, 3.0f);
    }

  void Start ()
  {

  }
  
  // Update is called once per frame
  void Update () {

  }

  void RandomZatvor()
    {
    StartCoroutine(WaitForSecond());
    }

  void OliverZatvor()
  {
    StartCoroutine(WaitForSecond1());
   }

  void RyanZatvor()
  {
    StartCoroutine(WaitForSecond2());
  }

  void LilZatvor()
  {
    StartCoroutine(WaitForSecond3());
  }


  IEnumerator WaitForSecond()
  { 
    yield return new WaitForSeconds(0.3f);
    kapakD.SetActive(true);
    kapakC.SetActive(true);
    yield return new WaitForSeconds(0.4f);
    kapakC.SetActive(false);
    kapakD.SetActive(false);
    
  }

  IEnumerator WaitForSecond1()
  { 
    yield return new WaitForSeconds(0.3f);
    kapakR.SetActive (true);
    kapakL.SetActive (true);
    yield return new WaitForSeconds(0.4f);
    kapakR.SetActive(false);
    kapakL.SetActive(false);
  }

  IEnumerator WaitForSecond2()
  { 
    yield return new WaitForSeconds(0.3f);
    kapakO.SetActive (true);
    kapakO1.SetActive (true);
    yield return new WaitForSeconds(0.4f);
    kapakO.SetActive(false);
    kapakO1.SetActive(false);
  }

  IEnumerator WaitForSecond3()
  { 
    yield return new WaitForSeconds(0.3f);
    kapakL1.SetActive (true);
    yield return new WaitForSeconds(0.4f);
    kapakL1.SetActive(false);
  }

}
