/*
 * A hidden target. When an object tagged vacuum2 touches it, it sets isDestroyed and switches off
 * its collider so it reacts only once. It then opens the canvas of ObjMiniGame2's CanvasTrigger.
 */
using UnityEngine;

public class RadiMajkuTi1 : MonoBehaviour {

    private int Seconds;
    public bool isDestroyed;
    public Canvas miniGameCanvas;
    public Renderer rend;
    // Use this for initialization
    void Start () {

        rend = GetComponent<Renderer>();
        // Hidden from the start, and nothing here shows it again.
        rend.enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "vacuum2")
        {
            isDestroyed = true;
            GetComponent<BoxCollider2D>().enabled = false;
            rend.enabled = false;
            GameObject.Find("ObjMiniGame2").GetComponent<CanvasTrigger>().UkljuciCanvas();

        }
    }

    public bool GetIsDestroyed()
    {
        return isDestroyed;
    }
}
