/*
 * Keeps a home canvas hidden until this object is clicked, and shows pointerR five seconds after
 * the scene starts. Level1HomeCanvasShutter hides the canvas and buttons again.
 */
using UnityEngine;
using System.Collections;

public class Level1HomeOpen : MonoBehaviour {

    public Canvas homeCanvas;
    public GameObject xButton;
    public GameObject check;
    public GameObject pointerR;

	// Use this for initialization
	void Start () {
        homeCanvas.enabled = false;
        xButton.SetActive(false);
        check.SetActive(false);
        pointerR.SetActive(false);
        StartCoroutine(WaitForSecond());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        homeCanvas.enabled = true;
        xButton.SetActive(true);
        check.SetActive(true);
    }

    IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(5f);
        pointerR.SetActive(true);
    }
}
