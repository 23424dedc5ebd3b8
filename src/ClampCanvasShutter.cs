using UnityEngine;

public class ClampCanvasShutter : MonoBehaviour {

	public Canvas clampCanvas;
	public GameObject clamps1;
	public GameObject clamps2;
	public GameObject clamps3;
	public GameObject clamps4;
	public GameObject clamps5;
	public GameObject clamps6;
	// Use this for initialization
	void Start () {
		
    }
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Closes the clamp overlay and hides all six clamp choices.
	/// </summary>
	void OnMouseDown(){
		clampCanvas.enabled = false;
		clamps1.SetActive(false);
		clamps2.SetActive(false);
		clamps3.SetActive(false);
		clamps4.SetActive(false);
		clamps5.SetActive(false);
		clamps6.SetActive(false);

		//kako bi u slucaju da se igrac bas vrati da se ukljuci canvas sa dramom
		if (GameObject.Find("BigNoseTrigger") != null){
			GameObject.Find("BigNoseTrigger").GetComponent<BigNoseTrigger>().UkljuciCanvas();
			GameObject.Find("BigNoseTrigger").GetComponent<BigNoseTrigger>().UkljuciCol();
		}
	}
}
