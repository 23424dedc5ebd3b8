/*
 * Holds one persistent reference to an audio object and disables its AudioSource at start; other
 * scripts switch it on or off, as AudioControll does through AudioDown.
 */
using UnityEngine;

public class AudioLevelTesting : MonoBehaviour {
    public GameObject audioL;

    public void Awake()
    {
        DontDestroyOnLoad(this);

        // A later-loaded copy counts two instances and destroys its own GameObject.
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }
    }
    // Use this for initialization
    void Start () {
		audioL.GetComponent<AudioSource>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void AudioTest()
    {
        audioL.GetComponent<AudioSource>().enabled = true;
    }

    public void AudioDown()
    {
        audioL.GetComponent<AudioSource>().enabled = false;
    }
}
