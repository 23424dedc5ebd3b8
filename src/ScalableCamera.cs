/*
 * Forces full-screen portrait mode at the device's current resolution when the scene starts.
 */
using UnityEngine;
public class ScalableCamera : MonoBehaviour {

	void Start () {
        Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);
        Screen.fullScreen = true;
        Screen.orientation = UnityEngine.ScreenOrientation.Portrait;
    }

}
