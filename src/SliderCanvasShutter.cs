using UnityEngine;

public class SliderCanvasShutter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Closes the progress canvas from outside and resets ukljucen so the next EnableCanvas call
    /// opens it again.
    /// </summary>
    void OnMouseDown()
    {
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().IskljuciCanvas();
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().UkljuciCol();
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().ukljucen = false;
    }
}
