/*
 * A click hides backCanvas, xButton and cb, then calls UkljuciCanvas on the BackDialogOpen
 * component of the active object named back.
 */
using UnityEngine;

public class BackCanvasShutter : MonoBehaviour {

	public Canvas backCanvas;
	public GameObject xButton;
	public GameObject cb;
	
	// Use this for initialization
	void Start () {
	
	}

	public void OnMouseDown()
	{
		backCanvas.enabled = false;
		xButton.SetActive(false);
		cb.SetActive(false);


		GameObject.Find("back").GetComponent<BackDialogOpen>().UkljuciCanvas();
	}
}
