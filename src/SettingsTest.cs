/*
 * A click on this object toggles a four-item menu: sound, home, restart and settings. Start hides
 * all four and makes them unclickable. Each click flips every item's renderer and collider
 * together, so an item is clickable exactly when it is visible.
 */
using UnityEngine;

public class SettingsTest : MonoBehaviour {

    public GameObject sound;
    public GameObject home;
    public GameObject restart;
    public GameObject settings;

    public bool canClickAgain;
    
	// Use this for initialization
	void Start () {
        sound.GetComponent<Renderer>().enabled = false;
        home.GetComponent<Renderer>().enabled = false;
        restart.GetComponent<Renderer>().enabled = false;
        settings.GetComponent<Renderer>().enabled = false;

        sound.GetComponent<BoxCollider2D>().enabled = false;
        home.GetComponent<BoxCollider2D>().enabled = false;
        // restart uses a 3D BoxCollider while the others use BoxCollider2D, so its collider type
        // must match in both Start and OnMouseDown.
        restart.GetComponent<BoxCollider>().enabled = false;
        settings.GetComponent<BoxCollider2D>().enabled = false;
	}

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Each item is flipped rather than set, which keeps all four in step only because
            // Start puts them in the same state.
            sound.GetComponent<Renderer>().enabled = !sound.GetComponent<Renderer>().enabled;
            home.GetComponent<Renderer>().enabled = !home.GetComponent<Renderer>().enabled;
            restart.GetComponent<Renderer>().enabled = !restart.GetComponent<Renderer>().enabled;
            settings.GetComponent<Renderer>().enabled = !settings.GetComponent<Renderer>().enabled;

            sound.GetComponent<BoxCollider2D>().enabled = !sound.GetComponent<BoxCollider2D>().enabled;
            home.GetComponent<BoxCollider2D>().enabled = !home.GetComponent<BoxCollider2D>().enabled;
            restart.GetComponent<BoxCollider>().enabled = !restart.GetComponent<BoxCollider>().enabled;
            settings.GetComponent<BoxCollider2D>().enabled = !settings.GetComponent<BoxCollider2D>().enabled;
        }
    }
}
