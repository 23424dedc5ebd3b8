using UnityEngine;

public class HomeCanvasShutter : MonoBehaviour {

    public Canvas homeCanvas;
    public GameObject xb;
    public GameObject cb;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Closes the home menu and restores the scene UI through the HomeCanvasOpen on an object named
    /// "home".
    /// </summary>
    public void OnMouseDown()
    {
        homeCanvas.enabled = false;
        xb.SetActive(false);
        cb.SetActive(false);
        GameObject.Find("home").GetComponent<HomeCanvasOpen>().UkljuciCanvas();
    }
}
