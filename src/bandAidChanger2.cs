/*
 * This option behaves like the first picker option but applies flaster2. A mouse press while
 * bandAidCanvas is enabled sets that sprite on flaster, closes the picker, calls UkljuciCanvas and
 * UkljuciCol on noseScratch's bandAidTrigger and hands the sprite to bandAidFollow. A coroutine
 * then places a light1 copy at flaster and fades both in half-second steps. It ends by
 * deactivating the option objects, flaster and the copy and reporting flasterUradjen to
 * ProgressControl on SliderCanvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bandAidChanger2 : MonoBehaviour
{
    public Sprite flaster1;
    public Sprite flaster2;
    public Sprite flaster3;
    public Sprite flaster4;
    public Sprite flaster5;
    public Sprite flaster6;

    public Canvas bandAidCanvas;
    public bool changed;
    public GameObject light1;
    public GameObject bandACanvas;
    public GameObject noseScratch;

    void OnMouseDown()
    {
        // The picker's buttons stay clickable while it is closed; a tap then changes nothing.
        if (!bandAidCanvas.enabled) return;
        GameObject.Find("flaster").GetComponent<SpriteRenderer>().sprite = flaster2;
        changed = true;

        if (changed)
        {
            bandAidCanvas.enabled = false;
            // These lookups need noseScratch still active; it is found by name and deactivated a
            // few lines further down.
            GameObject.Find("noseScratch").GetComponent<bandAidTrigger>().UkljuciCanvas();
            GameObject.Find("noseScratch").GetComponent<bandAidTrigger>().UkljuciCol();
            GameObject.Find("flaster").GetComponent<bandAidFollow>().Flaster2 = flaster2;
            GameObject.Find("flaster").GetComponent<bandAidFollow>().test1 = true;

			GameObject.Find ("PointingFinger").SetActive (false);
			GameObject.Find ("noseScratch").SetActive (false);


			// Disabling renderers rather than deactivating keeps the option objects reachable by
			// GameObject.Find for the coroutine's later cleanup.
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
		// Setting transform.parent preserves world position, so localPosition is reassigned
		// afterwards to line the copy up with flaster inside their shared parent.
		GameObject beliFlaster = Instantiate (light1, GameObject.Find ("flaster").transform.localPosition, Quaternion.identity) as GameObject;
		beliFlaster.transform.parent = GameObject.Find("flaster").transform.parent;
		beliFlaster.transform.localPosition = GameObject.Find ("flaster").transform.localPosition;
        // The name lets XrayTrigger find and hide this copy.
        beliFlaster.name = "beliFlaster";
        yield return new WaitForSeconds (.5f);


        SpriteRenderer sRend = GameObject.Find("flaster").GetComponent<SpriteRenderer>();
        sRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, .5f);
        SpriteRenderer curRend = beliFlaster.GetComponent<SpriteRenderer>();
        // The copy reuses flaster's RGB; a flaster tinted (1, 0.8, 0.8) gives both (1, 0.8, 0.8,
        // 0.5).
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

        // Steps run at 0.5, 1, 1.5, 2 and 2.5 seconds after the press, the last being this
        // cleanup.
        yield return new WaitForSeconds(.5f);

		GameObject.Find("flaster1").SetActive(false);
		GameObject.Find("flaster2").SetActive(false);
		GameObject.Find("flaster3").SetActive(false);
		GameObject.Find("flaster4").SetActive(false);
		GameObject.Find("flaster5").SetActive(false);
		GameObject.Find("flaster0").SetActive(false);
		GameObject.Find("flaster").SetActive(false);
		Destroy (GameObject.Find ("PointingFinger"));
		// GameObject.Find would miss noseScratch now that it is inactive, so the serialized field
		// is used instead.
		noseScratch.GetComponent<SpriteRenderer> ().enabled = false;
		bandACanvas.SetActive (false);
		beliFlaster.SetActive (false);

		GameObject.Find ("SliderCanvas").GetComponent<ProgressControl> ().flasterUradjen = true;
		GameObject.Find ("SliderCanvas").GetComponent<ProgressControl> ().SveGotovo ();
    }
}
