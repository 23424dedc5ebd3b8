/*
 * A click on this object hides settings and drama and shows settingsOff, which Start hides at
 * first.
 */
using UnityEngine;

public class SettingSwitcher : MonoBehaviour {

    public GameObject settings;
    public GameObject settingsOff;
    public GameObject drama;

    public bool changed = false;

	// Use this for initialization
	void Start () {

        settingsOff.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        // True only on the frame the primary button or first touch goes down.
        if (Input.GetMouseButtonDown(0))
        {
            settings.SetActive(false);
            settingsOff.SetActive(true);
            drama.SetActive(false);
            
        }
    }
}
