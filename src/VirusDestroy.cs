/*
 * Handles one virus target that is hidden at start. When a "laser" trigger touches it, its
 * collider goes off, the Capsule's hit counter is bumped, and three timed coroutines swap sprites
 * at 0.4 and 0.5 seconds. At 0.6 seconds it is marked destroyed and its renderer and laser sound
 * are turned off; pollers read that flag through GetIsDestroyed.
 */
using UnityEngine;
using System.Collections;

public class VirusDestroy : MonoBehaviour
{
	private int Seconds;
	public bool isDestroyed;
	public Canvas miniGameCanvas;
	public Renderer rend;
	public Sprite sprite1;
	public Sprite sprite2;
	public GameObject lSound;

	void Start()
	{
		rend = GetComponent<Renderer>();
		// Hidden until something else enables the renderer; the trigger does not depend on the
		// renderer.
		rend.enabled = false;
		SpriteRenderer curRend = GetComponent<SpriteRenderer>();
		curRend.color = new Color (curRend.color.r, curRend.color.g, curRend.color.b, 1f);
		lSound.SetActive (false);

	}

	void Update()
	{

	}

	void OnTriggerEnter2D(Collider2D col)
	{
		
		if (col.gameObject.tag == "laser")
		{
			// The collider goes off first so the laser counts this target only once.
			GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("Capsule").GetComponent<TestFollowMouse> ().DjuroDebil();
			StartCoroutine (WaitForSeconds2 (0.4f));
			StartCoroutine (WaitForSeconds3 (0.5f));
			StartCoroutine (WaitForSeconds4 (0.6f));
			lSound.SetActive (true);
		}

	}

	public IEnumerator WaitForSeconds2(float time)
	{
		yield return new WaitForSeconds (time);
		gameObject.GetComponent<SpriteRenderer> ().sprite = sprite1;
		SpriteRenderer curRend = GetComponent<SpriteRenderer>();
		curRend.color = new Color (curRend.color.r, curRend.color.g, curRend.color.b, 0.3f);
	}
	public IEnumerator WaitForSeconds3(float time1)
	{
		yield return new WaitForSeconds (time1);
		gameObject.GetComponent<SpriteRenderer> ().sprite = sprite2;
		SpriteRenderer curRend = GetComponent<SpriteRenderer>();
		curRend.color = new Color (curRend.color.r, curRend.color.g, curRend.color.b, 0.3f);
	}
	public IEnumerator WaitForSeconds4(float time2)
	{
		yield return new WaitForSeconds (time2);
		isDestroyed = true;
		rend.enabled = false;
		lSound.SetActive (false);
	}

	public bool GetIsDestroyed()
	{
		return isDestroyed;
	}
}
