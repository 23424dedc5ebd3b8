/*
 * Lets the mouse drag this object, showing mouthX, the sound object and any CapsulePointer sprites
 * while it is held, then eases it back to a fixed local spawn point on release. OnMouseUp sets
 * lerpU, Update eases while lerpU is set, and Resetovanje clears it and snaps the object home. The
 * eighth DjuroDebil call removes the 2D collider and reports laserU to SliderCanvas's
 * ProgressControl.
 */
using UnityEngine;

public class TestFollowMouse : MonoBehaviour
{
	
	private Vector2 spawnPos;
	private Vector2 screenPoint;
	private Vector3 offset;
	private Vector3 curScreenPoint;
	private Vector2 curPosition;
	public bool isSelected;
	public bool lerpU;
	public GameObject mouthX;
	public GameObject mouthN;
	public int ocisceno;
	public GameObject soundA;

	void Start()
	{
		// Fixed local-space home, not read from the scene.
		spawnPos = new Vector2 (-2.18f, -4.37f);

		if (GameObject.Find("CapsulePointer")!=null)
			GameObject.Find ("CapsulePointer").GetComponent<SpriteRenderer> ().enabled = false;
		if (GameObject.Find("CapsulePointer2")!=null)
			GameObject.Find ("CapsulePointer2").GetComponent<SpriteRenderer> ().enabled = false;
		mouthX.SetActive (false);
		mouthN.SetActive (true);
	}

	void Update()
	{
		if (lerpU == true) {
			// Each frame this covers 2*deltaTime of the remaining gap, about 3.3% at 60 fps, so
			// the ease slows near home; the 0.5 cutoff below snaps it there.
			transform.localPosition = Vector2.Lerp (transform.localPosition, spawnPos, 2 * Time.deltaTime);
			if (Vector2.Distance (transform.localPosition, spawnPos) < 0.5f) {
				Resetovanje ();
			}
		}
	}

	void Resetovanje()
	{
		lerpU = false;
		transform.localPosition = spawnPos;
	}

	void ResetToPlace()
	{
		lerpU = true;
	}

	void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// The grab offset keeps the object from jumping its pivot to the cursor when dragging
		// starts.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
		Cursor.visible = false;
		isSelected = true;
		// Cancels a return ease still running from a previous release.
		lerpU = false;
		mouthX.SetActive (true);
		mouthN.SetActive (false);
		if(GameObject.Find("CapsulePointer")!=null)
			GameObject.Find ("CapsulePointer").GetComponent<SpriteRenderer> ().enabled = true;
		if(GameObject.Find("CapsulePointer2")!=null)
			GameObject.Find ("CapsulePointer2").GetComponent<SpriteRenderer> ().enabled = true;
		soundA.SetActive(true);
	}

	void OnMouseDrag()
	{
		curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		if(GameObject.Find("CapsulePointer")!=null)
			GameObject.Find ("CapsulePointer").GetComponent<SpriteRenderer> ().enabled = true;
		if(GameObject.Find("CapsulePointer2")!=null)
			GameObject.Find ("CapsulePointer2").GetComponent<SpriteRenderer> ().enabled = true;
	}

	void OnMouseUp()
	{
		ResetToPlace();
		Cursor.visible = true;
		isSelected = false;
		mouthX.SetActive (false);
		mouthN.SetActive (true);
		if(GameObject.Find("CapsulePointer")!=null)
			GameObject.Find ("CapsulePointer").GetComponent<SpriteRenderer> ().enabled = false;
		if(GameObject.Find("CapsulePointer2")!=null)
			GameObject.Find ("CapsulePointer2").GetComponent<SpriteRenderer> ().enabled = false;
		soundA.SetActive(false);
	}

	public void DjuroDebil()	
	{
		ocisceno++;
		// This is an equality test, so calls after the eighth do nothing more.
		if (ocisceno == 8) {
			
			// Without this collider, no further mouse events reach this object.
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("SliderCanvas").GetComponent<ProgressControl> ().laserU = true;
			GameObject.Find ("SliderCanvas").GetComponent<ProgressControl> ().SveGotovo ();
		}
	}


	public bool GetIsSelecter()
	{
		return isSelected;
	}

}
