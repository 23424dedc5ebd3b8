/*
 * Sizes the camera so one world unit covers 100 screen pixels, and exposes the screen's scale
 * against a 1024 by 768 background.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour {

    public static float pixelsToUnits = 100;
    static float background_width = 1024;
    static float background_height = 768;
    /// <summary>
    /// Computed once, when the class is first used; a 2048 by 1536 screen gives (2, 2, 1).
    /// </summary>
    public static Vector3 scalingFactor = new Vector3(Screen.width / background_width, Screen.height / background_height, 1f);

    void Start()
    {
        // Half the screen height in units: a 768-pixel-high screen gives 768 / 100 / 2 = 3.84.
        GetComponent<Camera>().orthographicSize = Screen.height / pixelsToUnits / 2;
    }

}
