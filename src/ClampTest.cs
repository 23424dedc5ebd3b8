/*
 * Clicking starts a two-second wait. After it, the clamps, medNose and pointerC are shown, dramaT
 * and anmP are hidden, isSelectedd is set, and this object deactivates itself. Start hides the
 * clamps, the pointer, bignose and both brow objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClampTest : MonoBehaviour {

	public GameObject clamps;
	public GameObject bignose;
	public bool isSelectedd;
	public GameObject dramaZ;
	public GameObject dramaT;
	public GameObject medNose;
	public GameObject obrvaL;
	public GameObject obrvaD;
	public GameObject pointerC;
	public GameObject anmP;

	// Use this for initialization
	void Start () {
		bignose.SetActive(false);
		clamps.SetActive(false);
		dramaZ.SetActive(true);
		obrvaL.SetActive(false);
		obrvaD.SetActive(false);
		pointerC.SetActive(false);
	}
	
    void OnMouseDown(){
       StartCoroutine(WaitAndClose(2.0f));
	}

	IEnumerator WaitAndClose(float time) {
        yield return new WaitForSeconds(time);
       	clamps.SetActive(true);
		anmP.SetActive(false);
		isSelectedd = true;
		dramaZ.SetActive(true);
		dramaT.SetActive(false);
		medNose.SetActive(true);
		obrvaD.SetActive(false);
		obrvaL.SetActive(false);
		pointerC.SetActive(true);
		gameObject.SetActive(false);
    }   
}
