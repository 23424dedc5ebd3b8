/*
 * When a collider tagged Cube enters this trigger, the colliders of a fixed list of named scene
 * objects are disabled at once. One second later miniGameCanvas and three objects are shown while
 * the surrounding UI is hidden. If the bandAidFollow on flaster1 reports GetIsTest, that delayed
 * step also hides the band-aid objects and records completion on the ProgressControl of
 * SliderCanvas. UkljuciCanvas and UkljuciCol undo the UI hiding and the collider disabling. Every
 * lookup goes through GameObject.Find, which returns only active objects, so each named object
 * must be active when a method runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class XrayTrigger : MonoBehaviour
{

	/// <summary>
	/// Hidden in Start and shown only by WaitAndClose; UkljuciCanvas does not hide it again.
	/// </summary>
	public Canvas miniGameCanvas;
	public GameObject bandACanvass;
	public bool isSelected4;

	public GameObject flasteri;
	public GameObject laser;
	public GameObject home;
	public GameObject back;
	public GameObject canvas;

	/// <summary>
	/// xSound, posekotine and kosti start inactive and are switched on together after the trigger
	/// delay.
	/// </summary>
	public GameObject xSound;
	public GameObject posekotine;
	public GameObject kosti;
	/// <summary>
	/// Must carry a bandAidFollow component, which WaitAndClose queries.
	/// </summary>
	public GameObject flaster1;


	void Start()
    {
		miniGameCanvas.enabled = false;

		xSound.SetActive(false);
		posekotine.SetActive(false);
		kosti.SetActive(false);
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Cube") {
			// Colliders are disabled before the delay, so the listed objects stop receiving
			// collider and mouse events during that second.
			IskljuciCol ();
			// Each qualifying entry starts its own coroutine; the int 1 converts to a one-second
			// float delay.
			StartCoroutine (WaitAndClose (1));
		}		
	}

	IEnumerator WaitAndClose(float time) {
		yield return new WaitForSeconds (time);

		miniGameCanvas.enabled = true;

		xSound.SetActive(true);
		posekotine.SetActive(true);
		kosti.SetActive(true);

		// bandACanvass, flasteri and laser are skipped when unassigned, while home, back and
		// canvas must be assigned.
		if (bandACanvass != null) {
			bandACanvass.SetActive(false);
		}
		if (flasteri != null) {
			flasteri.SetActive(false);
		}
		if (laser != null) {
			laser.SetActive(false);
		}

		home.SetActive(false);
		back.SetActive(false);
		canvas.SetActive(false);

		if (GameObject.Find ("XrayTrigger1") != null) {
			GameObject.Find ("XrayTrigger1").GetComponent<SpriteRenderer> ().enabled = false;
		}

		// Only in this branch are the band-aid objects hidden and progress recorded; otherwise the
		// delayed step ends after the UI swap.
		if (flaster1.GetComponent<bandAidFollow> ().GetIsTest ()) {
			flaster1.SetActive (false);
			if (GameObject.Find ("beliFlaster") != null) {
				GameObject.Find ("beliFlaster").SetActive (false);
			}
			flasteri.SetActive (false);

			// flasterUradjen is set first, so the flag is already true when SveGotovo runs.
			GameObject.Find ("SliderCanvas").GetComponent<ProgressControl> ().flasterUradjen = true;
			GameObject.Find ("SliderCanvas").GetComponent<ProgressControl> ().SveGotovo ();
		} 
	}

	/// <summary>
	/// Reactivates what WaitAndClose hid, except bandACanvass.
	/// </summary>
	public void UkljuciCanvas() {
		if (flasteri != null) {
			flasteri.SetActive (true);
		}
		if (laser != null) {
			laser.SetActive (true);
		}

		home.SetActive (true);
		back.SetActive (true);
		canvas.SetActive (true);
	}
    /// <summary>
    /// flaster and stapici use a 3D BoxCollider and their objects are checked for existence,
    /// whereas most others check only the 2D collider component, so those objects must be present
    /// and active.
    /// </summary>
    public void IskljuciCol()
    {
        if (GameObject.Find("XrayItem").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("XrayItem").GetComponent<BoxCollider2D>().enabled = false;
        }

        if (GameObject.Find("Pipeta").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Pipeta").GetComponent<BoxCollider2D>().enabled = false;
        }

		if (GameObject.Find("flaster") != null) {
			GameObject.Find("flaster").GetComponent<BoxCollider> ().enabled = false;
		}
		if (GameObject.Find("Capsule").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = false;
        }

		if (GameObject.Find("stapici") != null) {
			GameObject.Find("stapici").GetComponent<BoxCollider>().enabled = false;
		}
		if (GameObject.Find("spric").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("spric").GetComponent<BoxCollider2D>().enabled = false;
        }
        if (GameObject.Find("pasta").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("pasta").GetComponent<BoxCollider2D>().enabled = false;
        }

		GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled = false;

        
		GameObject.Find("testSwapBack").GetComponent<BoxCollider2D>().enabled = false;


		if (GameObject.Find("tuferi") != null)
        {
            GameObject.Find("tuferi").GetComponent<BoxCollider2D>().enabled = false;
        }

		GameObject.Find("ZeniceObj").GetComponent<BoxCollider2D>().enabled = false;



		if (GameObject.Find ("Lenses").GetComponent<BoxCollider2D> () != null) {
			GameObject.Find ("Lenses").GetComponent<BoxCollider2D> ().enabled = false;
		}

    }

    /// <summary>
    /// Enables the same colliders IskljuciCol disables, in an order that does not change the
    /// result.
    /// </summary>
    public void UkljuciCol()
    {
        if (GameObject.Find("XrayItem").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("XrayItem").GetComponent<BoxCollider2D>().enabled = true;
        }

        if (GameObject.Find("Pipeta").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Pipeta").GetComponent<BoxCollider2D>().enabled = true;
        }

        if (GameObject.Find("Capsule").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = true;
        }

		if (GameObject.Find("stapici") != null) {
			GameObject.Find("stapici").GetComponent<BoxCollider>().enabled = true;
		}

        if (GameObject.Find("spric").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("spric").GetComponent<BoxCollider2D>().enabled = true;
        }
        if (GameObject.Find("pasta").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("pasta").GetComponent<BoxCollider2D>().enabled = true;
        }

		GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("testSwapBack").GetComponent<BoxCollider2D>().enabled = true;

        if (GameObject.Find("tuferi") != null)
        {
            GameObject.Find("tuferi").GetComponent<BoxCollider2D>().enabled = true;
        }

		GameObject.Find("ZeniceObj").GetComponent<BoxCollider2D>().enabled = true;


		if (GameObject.Find("flaster") != null) {
			GameObject.Find("flaster").GetComponent<BoxCollider> ().enabled = true;
		}

		if (GameObject.Find ("Lenses").GetComponent<BoxCollider2D> () != null) {
			GameObject.Find ("Lenses").GetComponent<BoxCollider2D> ().enabled = true;
		}

    }
}
