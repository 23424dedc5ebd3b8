using UnityEngine;
using System.Timers;

/// <summary>
/// A toy in the vacuum mini-game; a "vacuum"-tagged collider marks it destroyed and notifies the
/// canvas and the cleaner.
/// </summary>
public class ToyDestroyCS : MonoBehaviour {

	private int Seconds;
	public bool isDestroyed;
	public Canvas miniGameCanvas;
	public Renderer rend;


	void Start()
	{
		rend = GetComponent<Renderer>();
		rend.enabled = false;

	}

	void Update()
	{
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "vacuum")
		{	
			// Set before the calls below so anything polling GetIsDestroyed sees it at once; the
			// collider goes off so a toy counts only once.
			isDestroyed = true;
			GetComponent<BoxCollider2D>().enabled = false;
			rend.enabled = false;
			GameObject.Find("ObjMiniGame").GetComponent<CanvasTrigger>().UkljuciCanvas();
			GameObject.Find("vacuumcleaner").GetComponent<vacuumCleanerFollow>().DjuroDebil();
		}


	}



	public bool GetIsDestroyed()
	{
		return isDestroyed;
	}


}
