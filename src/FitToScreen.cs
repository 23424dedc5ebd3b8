using UnityEngine;

public class FitToScreen : MonoBehaviour {

    public GameObject xRayCamera;

	// Use this for initialization
	void Start () {
        // Fixed orthographic size of 25 whatever the screen resolution.
        Camera.main.orthographicSize = 25;
	}
	
}
