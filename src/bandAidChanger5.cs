/*
 * Applies the flaster5 sprite to the object named "flaster" when this picker option is tapped,
 * then runs a half-second-step overlay fade like the other picker options. Unlike them, the tap
 * leaves the bandAidFollow component alone, so its Flaster2 and test1 keep their earlier values.
 * The coroutine ends by destroying the flaster, the picker canvas and the overlay instead of
 * deactivating them. GameObject.Find only sees active objects, so lookups have to come before
 * deactivation.
 */
using UnityEngine;
using System.Collections;

public class bandAidChanger5 : MonoBehaviour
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


    void OnMouseDown()
    {
        // The picker's buttons stay clickable while it is closed; a tap then changes nothing.
        if (!bandAidCanvas.enabled) return;

        GameObject.Find("flaster").GetComponent<SpriteRenderer>().sprite = flaster5;
        changed = true;
        if (changed == true)
        {
            bandAidCanvas.enabled = false;
            // These calls run while noseScratch is still active; once the SetActive(false) below
            // runs, Find returns null for it.
            GameObject.Find("noseScratch").GetComponent<bandAidTrigger>().UkljuciCanvas();
            GameObject.Find("noseScratch").GetComponent<bandAidTrigger>().UkljuciCol();
            GameObject.Find("PointingFinger").SetActive(false);
            GameObject.Find("noseScratch").SetActive(false);
            // Only renderers are disabled, so these objects stay findable for the coroutine's
            // SetActive(false) calls.
            GameObject.Find("flaster1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster5").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flaster0").GetComponent<SpriteRenderer>().enabled = false;
            // With the collider off, bandAidFollow's mouse handlers no longer fire on the flaster.
            GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = false;
            // The coroutine is started by name, so renaming it breaks this call without a compile
            // error.
            StartCoroutine("WaitForSecond");
        }
    }
    IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(.5f);
        // Instantiate receives the local position as if it were a world position, and the next
        // two lines correct it after parenting.
        GameObject beliFlaster = Instantiate(light1, GameObject.Find("flaster").transform.localPosition, Quaternion.identity) as GameObject;
        beliFlaster.transform.parent = GameObject.Find("flaster").transform.parent;
        beliFlaster.transform.localPosition = GameObject.Find("flaster").transform.localPosition;
        // bandAidFollow looks up and destroys an object named "beliFlaster" when pressed.
        beliFlaster.name = "beliFlaster";
        yield return new WaitForSeconds(.5f);
        SpriteRenderer curRend = GameObject.Find("flaster").GetComponent<SpriteRenderer>();
        // Alpha steps 0.5, 0.3, 0.1, each half a second apart; the overlay gets the flaster's RGB
        // with the same alpha.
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
        GameObject.Find("flaster1").SetActive(false);
        GameObject.Find("flaster2").SetActive(false);
        GameObject.Find("flaster3").SetActive(false);
        GameObject.Find("flaster4").SetActive(false);
        GameObject.Find("flaster5").SetActive(false);
        GameObject.Find("flaster0").SetActive(false);
        // The flaster and the picker canvas are destroyed here, so they cannot be reactivated
        // later.
        Destroy(GameObject.Find("flaster"));
        Destroy(GameObject.Find("PointingFinger"));
        Destroy(GameObject.Find("noseScratch"));
        Destroy(bandACanvas);
        Destroy(beliFlaster);
        // The flag is set before SveGotovo runs, so it is already true during that call.
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().flasterUradjen = true;
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
    }
}
