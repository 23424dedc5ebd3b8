/*
 * Lets the player drag this object with the pointer while uSound plays. Releasing it snaps the
 * object back to its Start position, silences the sound and clears isSelected.
 */
using UnityEngine;

public class CanvasVacuumFollow : MonoBehaviour {

	private Vector2 spawnPos;
	private Vector2 screenPoint;
	private Vector3 offset;
	private Vector3 curScreenPoint;
	private Vector2 curPosition;
	public bool isSelected = false;
	public GameObject uSound;

	// Use this for initialization
	void Start () {
		spawnPos = gameObject.transform.position;
		uSound.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void ResetToPlace() {
		gameObject.transform.position = spawnPos;
	}

	void OnMouseDown(){
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// offset keeps the grab point. With the object at (2,1) and the pointer at world (1.5,1),
		// offset is (0.5,0), so moving the pointer to (3,2) puts the object at (3.5,2).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector2(Input.mousePosition.x, Input.mousePosition.y));
		isSelected = true;
		uSound.SetActive(true);
	}

	void OnMouseDrag(){
		curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		// curPosition is a Vector2, so the dragged object is placed at z = 0.
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
	}

	void OnMouseUp(){
		ResetToPlace();
		uSound.SetActive(false);
		Cursor.visible = true;
		isSelected = false;
	}

	public bool GetIsSelecter() {
		return isSelected;
	}
}
