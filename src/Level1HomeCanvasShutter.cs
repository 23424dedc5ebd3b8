using UnityEngine;

public class Level1HomeCanvasShutter : MonoBehaviour {

    public Canvas homeC;
    public GameObject xB;
    public GameObject cB;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Hides the home menu without restoring any other UI.
    /// </summary>
    void OnMouseDown()
    {
        homeC.enabled = false;
        xB.SetActive(false);
        cB.SetActive(false);
    }
}
