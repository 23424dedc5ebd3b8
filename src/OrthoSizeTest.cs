using UnityEngine;

public class OrthoSizeTest : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Set every frame, so any other script changing this camera's size is overridden.
		this.GetComponent<Camera>().orthographicSize = 4.1f;
	}
}
