/*
 * Reacts to a hit from a collider tagged laser. The hit turns off its own trigger, calls
 * DjuroDebil on the Capsule's TestFollowMouse, starts lSound and schedules three coroutines.
 * Because they are started together, their delays count from the hit. At 0.4 s it shows sprite1
 * and at 0.5 s sprite2, both at 30% alpha. At 0.6 s it is flagged destroyed, its renderer is
 * hidden and the sound stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyTestCS : MonoBehaviour {

	private int Seconds = 0;
	public bool isDestroyed = false;
	private int count = 0;
    public Canvas miniGameCanvas;
	public Renderer rend;
	public Sprite sprite1;
    public Sprite sprite2;
	public GameObject lSound;
	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer>();
        rend.enabled = false;
        SpriteRenderer curRend = GetComponent<SpriteRenderer>();
        // Only alpha changes; red, green and blue are kept, and here alpha is reset to full
        // opacity.
        curRend.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, 1.0f);
		lSound.SetActive(false);
    }

	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "laser") {
            // Disabling the collider first keeps later laser contacts from starting the sequence
            // again.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("Capsule").GetComponent<TestFollowMouse>().DjuroDebil();
			StartCoroutine(WaitForSeconds2(0.4f));
		    StartCoroutine(WaitForSeconds3(0.5f));
		    StartCoroutine(WaitForSeconds4(0.6f));
			lSound.SetActive(true);
        }
    }

	public IEnumerator WaitForSeconds2(float time){
		yield return new WaitForSeconds(time);
		gameObject.GetComponent<SpriteRenderer>().sprite = sprite1;
		SpriteRenderer curRend = GetComponent<SpriteRenderer>();
        curRend.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, 0.3f);
	}

	public IEnumerator WaitForSeconds3(float time1){
		yield return new WaitForSeconds(time1);
		gameObject.GetComponent<SpriteRenderer>().sprite = sprite2;
		SpriteRenderer curRend = GetComponent<SpriteRenderer>();
        curRend.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, 0.3f);
	}

	public IEnumerator WaitForSeconds4(float time2){
		yield return new WaitForSeconds(time2);
		isDestroyed = true;
		rend.enabled = false;
		lSound.SetActive(false);
	}

	public bool GetIsDestroyed() {
		return isDestroyed;
	}
}
