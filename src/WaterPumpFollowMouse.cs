/*
 * Lets the mouse drag this object, showing mouthX and the two WaterPointer sprites while it is
 * held, then eases it back to a fixed local spawn point after release. OnMouseUp sets lerpU,
 * Update eases while it is set, and Resetovanje clears it and snaps the object home. The second
 * DjuroDebil call starts a one-second wait, after which pumpaU is reported to SliderCanvas's
 * ProgressControl.
 */
using UnityEngine;
using System.Collections;

public class WaterPumpFollowMouse : MonoBehaviour
{

    private Vector2 spawnPos;
    private Vector2 screenPoint;
    private Vector3 offset;
    private Vector3 curScreenPoint;
    private Vector2 curPosition;
    public bool isSelected;
	public bool lerpU;
	public GameObject bSound;
	public GameObject mouthX;
	public GameObject mouthN;
	public int ocisceno;
	public Sprite pumpa1;

    void Start()
    {
        spawnPos = new Vector2 (-4.87f, -2.67f);
		// These lookups are not null-checked, so WaterPointer and WaterPointer2 must be active in
		// the scene here and on every click and release.
		GameObject.Find("WaterPointer").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find("WaterPointer2").GetComponent<SpriteRenderer> ().enabled = false;
		bSound.SetActive(false);
		mouthX.SetActive (false);
		mouthN.SetActive (true);
    }

    void Update()
    {
		if (lerpU == true) {
			// Each frame this closes 2*deltaTime of the gap, about 3.3% at 60 fps, until the
			// object is within 0.5 units, where Resetovanje snaps it.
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
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        Cursor.visible = false;
        isSelected = true;
        // Cancels any return ease still running.
        lerpU = false;
		mouthX.SetActive (true);
		mouthN.SetActive (false);
		GameObject.Find("WaterPointer").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("WaterPointer2").GetComponent<SpriteRenderer> ().enabled = true;
    }

    void OnMouseDrag()
    {
        curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
    }

    void OnMouseUp()
    {
        ResetToPlace();
        Cursor.visible = true;
        isSelected = false;
		bSound.SetActive(false);
		mouthX.SetActive (false);
		mouthN.SetActive (true);
		gameObject.GetComponent<SpriteRenderer> ().sprite = pumpa1;
		GameObject.Find("WaterPointer").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find("WaterPointer2").GetComponent<SpriteRenderer> ().enabled = false;
    }

    public void DjuroDebil()
    {
		ocisceno++;
		// This is an equality test, so only the second call starts the coroutine and later calls
		// do nothing.
		if (ocisceno == 2) {
			
			StartCoroutine (WaitForSecond());
		}
    }

	public IEnumerator WaitForSecond()	
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().pumpaU = true;
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();

    }

	public bool GetIsSelecter()
	{
		return isSelected;
	}
}
