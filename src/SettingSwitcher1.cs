using UnityEngine;

public class SettingSwitcher1 : MonoBehaviour {

    public GameObject settings;
    public GameObject settingsOff;
    public GameObject drama;

    public bool changed = false;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Reverse of SettingSwitcher: restores the settings button and the drama object and hides the
    /// close button.
    /// </summary>
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            settings.SetActive(true);
            settingsOff.SetActive(false);
            drama.SetActive(true);
        }
    }
}
