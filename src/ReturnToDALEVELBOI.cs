using UnityEngine;

public class ReturnToDALEVELBOI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

    public void OnMouseDown()
    {
        // Reloads the named scene, which must be in the build settings.
        Application.LoadLevel("MalaMu1");
    }
}
