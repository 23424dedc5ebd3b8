/*
 * Clicking gives both clampD and clampL the same sprite, clamps1D, and then deactivates canvasC.
 */
using UnityEngine;

public class ClampsChanger3 : MonoBehaviour {

	public Sprite clamps1D;
	public GameObject clampD;
	public GameObject clampL;
	public GameObject canvasC;
	
    void OnMouseDown()
	{
        clampD.GetComponent<SpriteRenderer> ().sprite = clamps1D;
		clampL.GetComponent<SpriteRenderer> ().sprite = clamps1D;
		canvasC.SetActive (false);
    }
}
