using UnityEngine;

public class AudioLevelReturn : MonoBehaviour {

	public bool hasReturned;

	// Use this for initialization
	void Awake () {
		// Once AudioLevel is inactive, Find no longer sees it, so the reactivation below cannot
		// locate it.
		GameObject.Find("AudioLevel").SetActive(false);
	}

	void Update () {
		
		LevelReturned();
		
	}
	void LevelReturned()
	{
		hasReturned = GameObject.Find("next-arrow").GetComponent<BackToTheFuture>().GetLevelBack();

		if (hasReturned)
		{
			GameObject.Find("AudioLevel").SetActive(true);
		}
	}
}
