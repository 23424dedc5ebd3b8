/*
 * Applies the flaster6 sprite to the object named "flaster" when this picker option is tapped and
 * hands the same sprite to bandAidFollow as its pressed look. The tap closes the picker, notifies
 * the noseScratch trigger, hides the options and disables the flaster collider, then a coroutine
 * overlays a light1 copy, fades both in half-second steps and deactivates the pieces. At the end
 * it marks the step done on ProgressControl. Objects are reached by name, so each lookup has to
 * happen while the object is still active.
 */
using UnityEngine;
using System.Collections;

public class bandAidChanger6 : MonoBehaviour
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

        GameObject.Find("flaster").GetComponent<SpriteRenderer>().sprite = flaster6;
        changed = true;
        if (changed == true)
        {
            bandAidCanvas.enabled = false;
            // Both bandAidTrigger calls come before noseScratch is deactivated below, since Find
            // skips inactive objects.
            GameObject.Find("noseScratch").GetComponent<bandAidTrigger>().UkljuciCanvas();
            GameObject.Find("noseScratch").GetComponent<bandAidTrigger>().UkljuciCol();
            // bandAidFollow switches to Flaster2 in its OnMouseDown, and its GetIsTest returns
            // test1.
            GameObject.Find("flaster").GetComponent<bandAidFollow>().Flaster2 = flaster6;
            GameObject.Find("flaster").GetComponent<bandAidFollow>().test1 = true;
            GameObject.Find("PointingFinger").SetActive(false);
            GameObject.Find("noseScratch").SetActive(false);
            // Renderers only: the objects stay active so the coroutine can still Find and
            // deactivate them.
            GameObject.Find("flaster1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster5").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster0").GetComponent<SpriteRenderer>().enabled = false;
            // Turning off the collider stops bandAidFollow's mouse handlers from firing during the
            // fade.
            GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = false;
            // The coroutine is started by name, so renaming it breaks this call without a compile
            // error.
            StartCoroutine("WaitForSecond");
        }
    }



    IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(.5f);
        // The flaster's local position is passed as the spawn point; the next two lines reparent
        // the copy and give it the same local position.
        GameObject beliFlaster = Instantiate(light1, GameObject.Find("flaster").transform.localPosition, Quaternion.identity) as GameObject;
        beliFlaster.transform.parent = GameObject.Find("flaster").transform.parent;
        beliFlaster.transform.localPosition = GameObject.Find("flaster").transform.localPosition;
        // bandAidFollow destroys an object with this name when the flaster is pressed.
        beliFlaster.name = "beliFlaster";
        yield return new WaitForSeconds(.5f);
        SpriteRenderer curRend = GameObject.Find("flaster").GetComponent<SpriteRenderer>();
        // Alpha steps 0.5, 0.3, 0.1, each half a second apart; the overlay copies the flaster's
        // RGB with the same alpha.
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
        // Reached 2.5 seconds after the tap; everything is deactivated, not destroyed.
        GameObject.Find("flaster1").SetActive(false);
        GameObject.Find("flaster2").SetActive(false);
        GameObject.Find("flaster3").SetActive(false);
        GameObject.Find("flaster4").SetActive(false);
        GameObject.Find("flaster5").SetActive(false);
        GameObject.Find("flaster0").SetActive(false);
        GameObject.Find("flaster").SetActive(false);
        Destroy(GameObject.Find("PointingFinger"));
        // Find cannot return noseScratch after OnMouseDown deactivated it, which is why the
        // inspector reference is used.
        noseScratch.GetComponent<SpriteRenderer>().enabled = false;
        bandACanvas.SetActive(false);
        beliFlaster.SetActive(false);
        // The flag is set before SveGotovo runs, so it is already true during that call.
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().flasterUradjen = true;
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
    }
    
}
