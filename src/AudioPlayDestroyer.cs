/*
 * At Start, deactivates the active object named AudioPlay, if there is one.
 */
using UnityEngine;

public class AudioPlayDestroyer : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if(GameObject.Find("AudioPlay") != null)
			{
				GameObject.Find("AudioPlay").SetActive(false);
			} 
	}
}
