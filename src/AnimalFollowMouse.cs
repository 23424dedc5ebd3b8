/*
 * Lets the player drag this object and snaps it back on release. A press stores the cursor offset,
 * shows pointerA and swaps to the held look: dramaT, noseM, the brows and aSound on, dramaM off.
 * Dragging moves the object, and release returns it to spawnPos and restores the resting look but
 * leaves pointerB off.
 */
using UnityEngine;

public class AnimalFollowMouse : MonoBehaviour {
	
	Vector2 spawnPos;
	Vector2 screenPoint;
	Vector3 offset;
	Vector3 curScreenPoint;
	Vector2 curPosition;
	public bool isSelected = false;

	public GameObject dramaM;
	public GameObject dramaT;
	public GameObject noseM;
	public GameObject obrvaL;
	public GameObject obrvaD;
	public GameObject aSound;
	public GameObject pointerA;
	public GameObject pointerB;


void Start () {
		
		spawnPos = gameObject.transform.position;

		dramaM.SetActive(true);
		dramaT.SetActive(false);
		noseM.SetActive(false);
		obrvaL.SetActive(false);
		obrvaD.SetActive(false);
		aSound.SetActive(false);

		pointerA.SetActive(false);
		pointerB.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void ResetToPlace(){
		gameObject.transform.position = spawnPos;
	}
	
	void OnMouseDown(){
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// The offset keeps the grab point under the cursor. An object at (2, 1) with the cursor at
		// (1.5, 0.5) gives (0.5, 0.5), so a cursor at (3, 3) puts the object at (3.5, 3.5).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));

		pointerA.SetActive(true);
		pointerB.SetActive(false);

		isSelected = true;
		
		dramaM.SetActive(false);
		dramaT.SetActive(true);
		noseM.SetActive(true);
		obrvaL.SetActive(true);
		obrvaD.SetActive(true);
		aSound.SetActive(true);
	}
	void OnMouseDrag(){
		curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		// curPosition is a Vector2, so the dragged object sits at z = 0; spawnPos is also a
		// Vector2, so the reset lands at z = 0 as well.
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
	}
	void OnMouseUp(){
		ResetToPlace();
		Cursor.visible =true;
		pointerA.SetActive(false);

		isSelected = false;
		
		dramaM.SetActive(true);
		dramaT.SetActive(false);
		noseM.SetActive(false);
		obrvaD.SetActive(false);
		obrvaL.SetActive(false);
		aSound.SetActive(false);
	}

	/// <summary>
	/// This is true only between a press and the following release.
	/// </summary>
	public bool GetIsSelecter(){
		return isSelected;
	}
}
