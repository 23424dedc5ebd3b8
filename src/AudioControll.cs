using UnityEngine;

public class AudioControll : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // This mutes the persistent audio on scene start. It needs an object named AudioLevel in
        // the loaded scenes.
        GameObject.Find("AudioLevel").GetComponent<AudioLevelTesting>().AudioDown();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
