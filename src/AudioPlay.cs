/*
 * On Awake, destroys the active object named AudioPlay if one exists.
 */
using UnityEngine;

public class AudioPlay : MonoBehaviour {

	public GameObject gameMusic;

	// Use this for initialization
	void Awake () {
		gameMusic = GameObject.Find("AudioPlay");
		if(gameMusic)
		{
			Destroy(gameMusic);
		}
	}
}
