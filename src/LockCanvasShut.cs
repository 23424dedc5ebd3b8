using UnityEngine;

public class LockCanvasShut : MonoBehaviour {
    public GameObject canvas;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        // This only hides the canvas and never destroys it, so it can be shown again.
        canvas.SetActive(false);
    }
}
