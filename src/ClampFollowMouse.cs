/*
 * Drag handler for a clamp. Pressing shows mouthX in place of mouthN and marks the clamp selected,
 * and dragging moves it with the pointer. Releasing snaps it back to its start position, restores
 * mouthN and hides ClampsPointer. isSelected stays true for one second after release through the
 * coroutine, so GetIsSelecter still reports true during that time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClampFollowMouse : MonoBehaviour {

	private Vector2 spawnPos;
	private Vector2 screenPoint;
	private Vector3 offset;
	private Vector3 curScreenPoint;
	private Vector2 curPosition;
	public bool isSelected = false;
	private Coroutine deselectRoutine;

	public GameObject mouthN;
	public GameObject mouthX;
	// Use this for initialization
	void Start () {
		spawnPos = gameObject.transform.position;
		mouthN.SetActive(true);
		mouthX.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void ResetToPlace() {
		gameObject.transform.position = spawnPos;
	}

	void OnMouseDown(){
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector2(Input.mousePosition.x, Input.mousePosition.y));
		// A new press cancels the previous release's timer; otherwise that timer could clear
		// isSelected in the middle of the new drag.
		if (deselectRoutine != null){
			StopCoroutine(deselectRoutine);
		}
		isSelected = true;
		mouthN.SetActive(false);
		mouthX.SetActive(true);
	}

	void OnMouseDrag(){
		curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
	}

	void OnMouseUp(){
		ResetToPlace();
		GameObject clampsPointer = GameObject.Find("ClampsPointer");
		if (clampsPointer != null){
			clampsPointer.SetActive(false);
		}
		mouthN.SetActive(true);
		mouthX.SetActive(false);
		deselectRoutine = StartCoroutine(WaitForSeconds());
	}

	public bool GetIsSelecter() {
		return isSelected;
	}

	public IEnumerator WaitForSeconds(){
		yield return new WaitForSeconds(1f);
		isSelected = false;
	}
}
