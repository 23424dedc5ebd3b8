using UnityEngine;

public class PupilAppear : MonoBehaviour {
    public GameObject changer;
    public GameObject changer2;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// A click slides both pupil-changer panels in over one second.
    /// </summary>
    void OnMouseDown()
    {
        changer.GetComponent<MoveTowards1>().StartSlidingIn();
        changer2.GetComponent<MoveTowards1>().StartSlidingIn();
    }
}
