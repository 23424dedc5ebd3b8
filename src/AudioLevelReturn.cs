using UnityEngine;

public class AudioLevelReturn : MonoBehaviour {

	public bool hasReturned;
	GameObject audioLevel;

	// Use this for initialization
	void Awake () {
		// Kept here: once AudioLevel is inactive, Find no longer sees it.
		audioLevel = GameObject.Find("AudioLevel");
		audioLevel.SetActive(false);
	}

	void Update () {
		
		LevelReturned();
		
	}
	void LevelReturned()
	{
		hasReturned = GameObject.Find("next-arrow").GetComponent<BackToTheFuture>().GetLevelBack();

		if (hasReturned)
		{
			audioLevel.SetActive(true);
		}
	}
}
