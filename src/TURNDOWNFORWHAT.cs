using UnityEngine;
using System.Collections;

public class TURNDOWNFORWHAT : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnMouseDown()
    {
        // LoadLevel takes effect at the end of the frame and destroys this object, so the
        // coroutine started next runs only if this object survives the load.
        Application.LoadLevel("LilBIATCH");
        StartCoroutine(WaitForSecond());
    }
    IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
        Debug.Log("Radi");
    }
}
