/*
 * Lets the mouse drag this object, showing xrayTest, mouthX and the xSound object while it is
 * held, then eases it back to a fixed local spawn point. Through WaitForSecond, isSelected stays
 * true for 0.2 seconds after release, so callers of GetIsSelecter still see the object as selected
 * briefly.
 */
using UnityEngine;
using System.Collections;

public class XrayTestFollow : MonoBehaviour
{

    private Vector2 spawnPos;
    private Vector2 screenPoint;
    private Vector3 offset;
    private Vector3 curScreenPoint;
    private Vector2 curPosition;
    public bool isSelected;
	public GameObject xrayTest;
	public GameObject mouthX;
	public GameObject mouthN;
	public bool lerpU;
	public GameObject xSound;

    void Start()
    {
        // Fixed local-space home, not taken from the scene.
        spawnPos = new Vector2 (5.31f, -4.119999f);
		xrayTest.SetActive (false);
		mouthX.SetActive (false);
		mouthN.SetActive (true);
		xSound.SetActive (false);
    }

    void Update()
    {
		if (lerpU == true) {
			// Each frame this closes 2*deltaTime of the remaining gap and snaps home once within
			// 0.5 units.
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
        isSelected = true;
        // Cancels any running return ease.
        lerpU = false;
		// Stops a pending WaitForSecond, so a quick re-grab is not deselected 0.2 seconds after
		// the previous release.
		StopAllCoroutines();
		xrayTest.SetActive (true);
		mouthX.SetActive (true);
		mouthN.SetActive (false);
		xSound.SetActive (true);
    }

    void OnMouseDrag()
    {
        curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
		xSound.SetActive (true);
    }

    void OnMouseUp()
    {
        ResetToPlace();
		StartCoroutine (WaitForSecond());
		xrayTest.SetActive (false);
		mouthX.SetActive (false);
		mouthN.SetActive (true);
		xSound.SetActive (false);
    }

    public IEnumerator WaitForSecond()
    {
		yield return new WaitForSeconds(0.2f);
		isSelected = false;
    }

	public bool GetIsSelecter()
	{
		return isSelected;
	}
}
