/*
 * Opens a home menu when this object is clicked and hides the scene's play objects behind it.
 * UkljuciCanvas brings those objects back, and HomeCanvasShutter calls it after hiding the menu
 * again.
 */
using UnityEngine;

public class HomeCanvasOpen : MonoBehaviour {

    public Canvas homeCanvas;
    public GameObject homeC;
    public GameObject flasteri;
    public GameObject xray;
    public GameObject toyz;
    public GameObject back;
    public GameObject canvas;
    public GameObject xb;
    public GameObject cb;

	// Use this for initialization
	void Start () {
        homeCanvas.enabled = false;
        xb.SetActive(false);
        cb.SetActive(false);
        homeC.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        homeCanvas.enabled = true;
        homeC.SetActive(true);
        xb.SetActive(true);
        cb.SetActive(true);
        // flasteri and xray are optional and checked for null; toyz, back and canvas must be
        // assigned.
        if (flasteri != null)
        {
            flasteri.SetActive(false);
        }
        if (xray != null)
        {
            xray.SetActive(false);
        }
        toyz.SetActive(false);
        back.SetActive(false);
        canvas.SetActive(false);
    }

    /// <summary>
    /// Restores only the scene objects and does not touch homeCanvas, homeC, xb or cb.
    /// </summary>
    public void UkljuciCanvas()
    {
        if (flasteri != null)
        {
            flasteri.SetActive(true);
        }
        if (xray != null)
        {
            xray.SetActive(true);
        }
        toyz.SetActive(true);
        back.SetActive(true);
        canvas.SetActive(true);
    }
}
