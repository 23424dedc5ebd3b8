/*
 * Blinks rightK and leftK together. RandomZatvor runs after 1 s and every 6 s after that, and each
 * call shows both objects for 0.2 s after a 0.3 s delay, so the first blink is at 1.3–1.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DramaTest : MonoBehaviour {

	public GameObject rightK;
	public GameObject leftK;
	// Use this for initialization
	void Start () {
		rightK.SetActive(false);
		leftK.SetActive(false);
		InvokeRepeating("RandomZatvor", 1.0f, 6.0f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void RandomZatvor(){
		StartCoroutine(WaitForSecond());
	}

	IEnumerator WaitForSecond(){
		yield return new WaitForSeconds(0.3f);
		rightK.SetActive(true);
		leftK.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		rightK.SetActive(false);
		leftK.SetActive(false);
	}
}
