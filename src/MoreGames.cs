using UnityEngine;

public class MoreGames : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity calls this only when the object has a Collider or GUIElement that receives the click.
	/// </summary>
	void OnMouseDown()
	{
		Application.OpenURL("market://search?q=pub:Example Publisher");
	}
}
