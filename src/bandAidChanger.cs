/*
 * A mouse press on this option while bandAidCanvas is enabled puts the flaster1 sprite on the
 * object named flaster and closes the picker. It then calls UkljuciCanvas and UkljuciCol on the
 * bandAidTrigger of noseScratch and passes the sprite to flaster's bandAidFollow. A coroutine
 * spawns a copy of light1 at flaster and fades both over two seconds. Finally it deactivates the
 * picker objects, flaster and the copy before marking flasterUradjen on SliderCanvas's
 * ProgressControl.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bandAidChanger : MonoBehaviour
{
    public Sprite flaster1;
    public Sprite flaster2;
    public Sprite flaster3;
    public Sprite flaster4;
    public Sprite flaster5;
    public Sprite flaster6;

    public Canvas bandAidCanvas;
    public bool changed;
    public GameObject canvasBandAId;
    public GameObject light1;
    public GameObject bandACanvas;
    public GameObject noseScratch;

    void OnMouseDown()
    {
        // The picker's buttons stay clickable while it is closed; a tap then changes nothing.
        if (!bandAidCanvas.enabled) return;
        GameObject.Find("flaster").GetComponent<SpriteRenderer>().sprite = flaster1;
        changed = true;

        if (changed)
        {
            bandAidCanvas.enabled = false; 
            // The bandAidTrigger calls must run before noseScratch is deactivated below, because
            // Find cannot locate inactive objects.
            GameObject.Find("noseScratch").GetComponent<bandAidTrigger>().UkljuciCanvas();
            GameObject.Find("noseScratch").GetComponent<bandAidTrigger>().UkljuciCol();
            GameObject.Find("flaster").GetComponent<bandAidFollow>().Flaster2 = flaster1;
            GameObject.Find("flaster").GetComponent<bandAidFollow>().test1 = true;

			GameObject.Find ("PointingFinger").SetActive (false);
			GameObject.Find ("noseScratch").SetActive (false);

			// Only the renderers are switched off here, so the options vanish at once yet stay
			// findable by name until the coroutine deactivates them.
			GameObject.Find("flaster1").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("flaster2").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("flaster3").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("flaster4").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("flaster5").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("flaster0").GetComponent<SpriteRenderer> ().enabled = false;
		
			GameObject.Find("flaster").GetComponent<BoxCollider> ().enabled = false;

			StartCoroutine (WaitForSecond ());


        }
    }


    IEnumerator WaitForSecond() {
		yield return new WaitForSeconds (.5f);
		// Assigning transform.parent keeps the world position, so localPosition is set again after
		// parenting to place the copy where flaster sits under the same parent.
		GameObject beliFlaster = Instantiate (light1, GameObject.Find ("flaster").transform.localPosition, Quaternion.identity) as GameObject;
		beliFlaster.transform.parent = GameObject.Find("flaster").transform.parent;
		beliFlaster.transform.localPosition = GameObject.Find ("flaster").transform.localPosition;
        // XrayTrigger looks this name up to hide the copy.
        beliFlaster.name = "beliFlaster";
        yield return new WaitForSeconds (.5f);


        SpriteRenderer sRend = GameObject.Find("flaster").GetComponent<SpriteRenderer>();
        sRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, .5f);
        SpriteRenderer curRend = beliFlaster.GetComponent<SpriteRenderer>();
        // The copy takes flaster's colour with the new alpha; for a white flaster both become (1,
        // 1, 1, 0.5).
        curRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, .5f);

        yield return new WaitForSeconds(.5f);
        sRend = GameObject.Find("flaster").GetComponent<SpriteRenderer>();
        sRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, .3f);
        curRend = beliFlaster.GetComponent<SpriteRenderer>();
        curRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, .3f);

        yield return new WaitForSeconds(.5f);
        sRend = GameObject.Find("flaster").GetComponent<SpriteRenderer>();
        sRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, .1f);
        curRend = beliFlaster.GetComponent<SpriteRenderer>();
        curRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, .1f);

        // Timeline from the press: copy at 0.5 s, alpha 0.5 at 1 s, 0.3 at 1.5 s, 0.1 at 2 s,
        // cleanup at 2.5 s.
        yield return new WaitForSeconds(.5f);

		GameObject.Find("flaster1").SetActive(false);
		GameObject.Find("flaster2").SetActive(false);
		GameObject.Find("flaster3").SetActive(false);
		GameObject.Find("flaster4").SetActive(false);
		GameObject.Find("flaster5").SetActive(false);
		GameObject.Find("flaster0").SetActive(false);
		GameObject.Find("flaster").SetActive(false);
		Destroy (GameObject.Find ("PointingFinger"));
		// The field reference is used because the object named noseScratch was deactivated in
		// OnMouseDown and Find no longer returns it.
		noseScratch.GetComponent<SpriteRenderer> ().enabled = false;
		bandACanvas.SetActive (false);
		beliFlaster.SetActive (false);

		GameObject.Find ("SliderCanvas").GetComponent<ProgressControl> ().flasterUradjen = true;
		GameObject.Find ("SliderCanvas").GetComponent<ProgressControl> ().SveGotovo ();
    }
}
