using UnityEngine;

public class AudioPlay : MonoBehaviour {

	/// <summary>
	/// The field initializer runs during construction, when Unity does not allow Find calls.
	/// </summary>
	public GameObject gameMusic = GameObject.Find("AudioPlay");

	// Use this for initialization
	void Awake () {
			
		if(gameMusic)
		{
			Destroy(gameMusic);
		}
	}
}
