/*
 * Clicking applies clamps1L to Leva and clamps1D to Desna, disables bandAidCanvas, has
 * BigNoseTrigger restore its canvas and colliders, and deactivates the six clamp options and
 * clampCanvas. Unlike ClampsChanger, it leaves PopUpWindow3 alone.
 */
using UnityEngine;

public class ClampsChanger1 : MonoBehaviour {

	public Sprite clamps1D;
	public Sprite clamps1L;
	public Canvas bandAidCanvas;
	public bool changed;
	public GameObject clampCanvas;
    void OnMouseDown()
	{
        GameObject.Find ("Leva").GetComponent<SpriteRenderer> ().sprite = clamps1L;
		GameObject.Find ("Desna").GetComponent<SpriteRenderer> ().sprite = clamps1D;
		changed = true;
		if (changed) {
			bandAidCanvas.enabled = false;
			GameObject.Find("BigNoseTrigger").GetComponent<BigNoseTrigger>().UkljuciCanvas();
			GameObject.Find("BigNoseTrigger").GetComponent<BigNoseTrigger>().UkljuciCol();
			GameObject.Find("ClampsNormal").SetActive(false);
			GameObject.Find("ClampsZelene").SetActive(false);
			GameObject.Find("ClampsBijele").SetActive(false);
			GameObject.Find("ClampsSive").SetActive(false);
			GameObject.Find("ClampsOrange").SetActive(false);
			GameObject.Find("ClampsPink").SetActive(false);
			clampCanvas.SetActive(false);
		}
    }
}
