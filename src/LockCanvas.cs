using UnityEngine;

public class LockCanvas : MonoBehaviour {
    public GameObject lockC;

    // Use this for initialization
    void Start () {
        // The lock canvas starts hidden and appears only when this object is clicked.
        lockC.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        lockC.SetActive(true);
    }
}
