using UnityEngine;

/// <summary>
/// Closes the x-ray canvas, hides the cracks and bones, then re-enables the x-ray trigger.
/// </summary>
public class XrayCanvasShutter : MonoBehaviour
{

	public Canvas xrayCanvass;

	void Start()
	{
	}

	void Update()
	{

	}

	public void OnMouseDown()
	{
		xrayCanvass.enabled = false;
		// Find only sees active objects, so after a first click the hidden ones are skipped.
		if (GameObject.Find ("Pukotine") != null)
			GameObject.Find ("Pukotine").SetActive (false);
		if (GameObject.Find ("Kosti") != null)
			GameObject.Find ("Kosti").SetActive (false);
		GameObject.Find ("XrayTrigger").GetComponent<XrayTrigger> ().UkljuciCanvas ();
		GameObject.Find ("XrayTrigger").GetComponent<XrayTrigger> ().UkljuciCol ();
	}

}
