/*
 * Applies the flaster4 sprite to the object named "flaster" when this picker option is tapped. The
 * tap closes the picker, updates the noseScratch trigger and the bandAidFollow drag script, hides
 * the options and starts a coroutine. The coroutine lays a light1 copy over the flaster, fades
 * both, deactivates the pieces and reports completion to ProgressControl. GameObject.Find only
 * returns active objects, so each object is looked up before it is deactivated.
 */
using UnityEngine;
using System.Collections;

public class bandAidChanger4 : MonoBehaviour
{
    public Sprite flaster1;
    public Sprite flaster2;
    public Sprite flaster3;
    public Sprite flaster4;
    public Sprite flaster5;
    public Sprite flaster6;
    public Canvas bandAidCanvas;
    public bool changed = false;
    public GameObject light1;
    public GameObject bandACanvas;
    public GameObject noseScratch;

    void OnMouseDown()
    {
        // The picker's buttons stay clickable while it is closed; a tap then changes nothing.
        if (!bandAidCanvas.enabled) return;

        GameObject.Find("flaster").GetComponent<SpriteRenderer>().sprite = flaster4;
        changed = true;
        if (changed == true)
        {
            bandAidCanvas.enabled = false;
            // Both bandAidTrigger calls run while noseScratch is still active; after the
            // SetActive(false) below, Find would return null for it.
            GameObject.Find("noseScratch").GetComponent<bandAidTrigger>().UkljuciCanvas();
            GameObject.Find("noseScratch").GetComponent<bandAidTrigger>().UkljuciCol();
            // bandAidFollow shows Flaster2 when it is pressed, and its GetIsTest returns test1.
            GameObject.Find("flaster").GetComponent<bandAidFollow>().Flaster2 = flaster4;
            GameObject.Find("flaster").GetComponent<bandAidFollow>().test1 = true;
            GameObject.Find("PointingFinger").SetActive(false);
            GameObject.Find("noseScratch").SetActive(false);
            // Only the renderers are switched off, so these objects stay active and the coroutine
            // can still Find and deactivate them.
            GameObject.Find("flaster1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster5").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster0").GetComponent<SpriteRenderer>().enabled = false;
            // Without the collider, bandAidFollow gets no mouse events, so the flaster cannot be
            // dragged during the fade.
            GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = false;
            // The coroutine is started by name, so renaming it breaks this call without a compile
            // error.
            StartCoroutine("WaitForSecond");
            
        }
        }
    IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(.5f);
        // The overlay is named "beliFlaster" below because bandAidFollow looks up and destroys an
        // object by that name when pressed.
        GameObject beliFlaster = Instantiate(light1, GameObject.Find("flaster").transform.localPosition, Quaternion.identity) as GameObject;
        beliFlaster.transform.parent = GameObject.Find("flaster").transform.parent;
        beliFlaster.transform.localPosition = GameObject.Find("flaster").transform.localPosition;
        beliFlaster.name = "beliFlaster";
        yield return new WaitForSeconds(.5f);
        SpriteRenderer curRend = GameObject.Find("flaster").GetComponent<SpriteRenderer>();
        // Each step keeps the colour and sets alpha to 0.5, then 0.3, then 0.1, half a second
        // apart; the overlay takes the flaster's RGB, not its own.
        curRend.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, .5f);
        SpriteRenderer curRend2 = beliFlaster.GetComponent<SpriteRenderer>();
        curRend2.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, .5f);
        yield return new WaitForSeconds(.5f);
        curRend = GameObject.Find("flaster").GetComponent<SpriteRenderer>();
        curRend.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, .3f);
        curRend2 = beliFlaster.GetComponent<SpriteRenderer>();
        curRend2.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, .3f);
        yield return new WaitForSeconds(.5f);
        curRend = GameObject.Find("flaster").GetComponent<SpriteRenderer>();
        curRend.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, .1f);
        curRend2 = beliFlaster.GetComponent<SpriteRenderer>();
        curRend2.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, .1f);
        yield return new WaitForSeconds(.5f);
        // Reached 2.5 seconds after the tap; these objects are deactivated rather than destroyed,
        // so they stay in the scene.
        GameObject.Find("flaster1").SetActive(false);
        GameObject.Find("flaster2").SetActive(false);
        GameObject.Find("flaster3").SetActive(false);
        GameObject.Find("flaster4").SetActive(false);
        GameObject.Find("flaster5").SetActive(false);
        GameObject.Find("flaster0").SetActive(false);
        GameObject.Find("flaster").SetActive(false);
        Destroy(GameObject.Find("PointingFinger"));
        // noseScratch was deactivated in OnMouseDown, so the inspector field is used instead of a
        // name lookup.
        noseScratch.GetComponent<SpriteRenderer>().enabled = false;
        bandACanvas.SetActive(false);
        beliFlaster.SetActive(false);
        // The flag is set first, so it is already true when SveGotovo runs.
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().flasterUradjen = true;
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
    }
}
