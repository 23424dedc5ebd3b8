/*
 * A click on this object hides the home canvas and deactivates the winS, xb and cb objects.
 */
using UnityEngine;

public class VCCanvasShutter : MonoBehaviour
{

	public Canvas homeCanvas;
	public GameObject xb;
	public GameObject cb;
	public GameObject winS;

	void Start()
	{
	}

	void Update()
	{

	}

	public void OnMouseDown()
	{
		homeCanvas.enabled = false;
		winS.SetActive (false);
		xb.SetActive (false);
		cb.SetActive (false);
	}
}
