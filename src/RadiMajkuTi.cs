/*
 * Hides its own renderer at Start. When a collider tagged vacuum2 enters its 2D trigger, it marks
 * itself destroyed, disables its collider and renderer, then calls CanvasTrigger.UkljuciCanvas on
 * ObjMiniGame2 and vacuumCleanerFollow.DjuroDebil on vacuumcleaner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RadiMajkuTi : MonoBehaviour {
	int Seconds;
	public bool isDestroyed;
	public Canvas miniGameCanvas;
	public Renderer rend;
	
	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer>();
	    rend.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "vacuum2")
		{
			isDestroyed = true;	
			// With the collider disabled, further entries do not trigger the calls again.
			GetComponent<BoxCollider2D>().enabled = false;
			rend.enabled = false;
			GameObject.Find("ObjMiniGame2").GetComponent<CanvasTrigger>().UkljuciCanvas();
			GameObject.Find("vacuumcleaner").GetComponent<vacuumCleanerFollow>().DjuroDebil();
		}
	}
	
	public bool GetIsDestroyed()
	{
		return isDestroyed;
	}
}
