/*
 * Loads the scene after the current one in build order when this object is clicked.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {

    void OnMouseDown()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }
}
