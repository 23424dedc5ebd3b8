/*
 * Handles a plaster being dragged onto a target and then switches the scene to a separate plaster
 * mini-game. When an object tagged "flaster" enters this 3D trigger, that object is frozen, and
 * Update keeps snapping it to the trigger. After one second a coroutine changes the scene: it
 * hides home, back, canvas and the optional xray and laser objects. It then turns off the other
 * items' colliders through IskljuciCol and shows the mini-game canvas and the six plaster objects.
 * UkljuciCanvas and UkljuciCol bring those objects and colliders back, but nothing in this class
 * calls them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class bandAidTrigger : MonoBehaviour
{

    /// <summary>
    /// Only the Canvas component is toggled, not its GameObject, so the canvas stays active but
    /// draws nothing until WaitAndClose enables it.
    /// </summary>
    public Canvas miniGameCanvas;
    public bool isSelected2;
    /// <summary>
    /// These are the six plasters of the mini-game. Start turns off both their renderers and their
    /// objects, and WaitAndClose turns both back on, because either one alone would leave them
    /// invisible.
    /// </summary>
    public GameObject flaster1;
    public GameObject flaster2;
    public GameObject flaster3;
    public GameObject flaster4;
    public GameObject flaster5;
    public GameObject flaster6;
    public GameObject xray;
    public GameObject laser;
    public GameObject home;
    public GameObject back;
    public GameObject canvas;
    public GameObject pSound;
    public GameObject fSound;
    public GameObject bandAid;

    /// <summary>
    /// Stays true from the trigger entry until WaitAndClose finishes, and while it is true Update
    /// snaps the captured object every frame.
    /// </summary>
    public bool snapped = false;

    /// <summary>
    /// Only OnTriggerEnter sets this, and it sets snapped at the same moment, so Update never reads
    /// it before it has a value.
    /// </summary>
    GameObject flaster;


    // Start is called before the first frame update
    void Start()
    {
        bandAid.SetActive(false);
        miniGameCanvas.enabled = false;
        flaster1.GetComponent<SpriteRenderer>().enabled = false;
        flaster2.GetComponent<SpriteRenderer>().enabled = false;
        flaster3.GetComponent<SpriteRenderer>().enabled = false;
        flaster4.GetComponent<SpriteRenderer>().enabled = false;
        flaster5.GetComponent<SpriteRenderer>().enabled = false;
        flaster6.GetComponent<SpriteRenderer>().enabled = false;

        flaster1.SetActive(false);
        flaster2.SetActive(false);
        flaster3.SetActive(false);
        flaster4.SetActive(false);
        flaster5.SetActive(false);
        flaster6.SetActive(false);
        pSound.SetActive(false);
        fSound.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Calling SnapToTrigger directly still works after OnTriggerEnter disables the
        // bandAidFollow component, because disabling a component only stops Unity's own callbacks
        // on it.
        if (snapped == true)
        {
            flaster.GetComponent<bandAidFollow>().SnapToTrigger();
        }
    }

    private void OnTriggerEnter(Collider col)
    {

        // Any collider without the "flaster" tag is ignored. The coroutine's first step is a wait,
        // so the freezing lines below always run before the scene switch.
        if (col.gameObject.tag == "flaster")
        {
            flaster = col.gameObject;
            snapped = true;

            fSound.SetActive(true);


            StartCoroutine(WaitAndClose(1f));

            // These lines find the object by the name "flaster" instead of using col. They act on
            // whichever active object has that name: its collider is disabled so it cannot enter
            // the trigger again, and it is moved under ObjektiPoLicu.
            GameObject.Find("flaster").GetComponent<bandAidFollow>().GetIsSelecter();
            GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("flaster").GetComponent<bandAidFollow>().enabled = false;
            GameObject.Find("flaster").transform.parent= GameObject.Find("ObjektiPoLicu").transform;

        }

    }

    IEnumerator WaitAndClose(float time)
    {

        // Throughout this wait Update keeps snapping the object and fSound stays active.
        yield return new WaitForSeconds(time);
        bandAid.SetActive(true);
        pSound.SetActive(true);
        if(xray !=null)
        {
            xray.SetActive(false);
        }
        if(laser!=null)
        {
            laser.SetActive(false);
        }
        home.SetActive(false);
        back.SetActive(false);
        canvas.SetActive(false);
        miniGameCanvas.enabled = true;
        // Turns off the other items' colliders, so their mouse events stop firing while the
        // mini-game is shown.
        IskljuciCol();
        flaster1.GetComponent<SpriteRenderer>().enabled = true;
        flaster2.GetComponent<SpriteRenderer>().enabled = true;
        flaster3.GetComponent<SpriteRenderer>().enabled = true;
        flaster4.GetComponent<SpriteRenderer>().enabled = true;
        flaster5.GetComponent<SpriteRenderer>().enabled = true;
        flaster6.GetComponent<SpriteRenderer>().enabled = true;
        flaster1.SetActive(true);
        flaster2.SetActive(true);
        flaster3.SetActive(true);
        flaster4.SetActive(true);
        flaster5.SetActive(true);
        flaster6.SetActive(true);
        snapped = false;
    }

    /// <summary>
    /// Undoes only the hiding done in WaitAndClose, skipping xray and laser when they are
    /// unassigned. miniGameCanvas and the plaster sprites are left as they are.
    /// </summary>
    public void UkljuciCanvas()
    {
        if (xray != null)
        {
            xray.SetActive(true);
        }
        if (laser != null)
        {
            laser.SetActive(true);
        }
        
        home.SetActive(true);
        back.SetActive(true);
        canvas.SetActive(true);
    }

    /// <summary>
    /// Some checks test that the object was found, others only that it has a BoxCollider2D. The
    /// second kind, and the unguarded testSwap, testSwapBack and ZeniceObj lines, need the object
    /// to exist and be active, since Find returns null otherwise and GetComponent on null throws.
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
        // flaster and stapici carry a 3D BoxCollider, while the other items use BoxCollider2D.
        if (GameObject.Find("flaster") != null)
        {
            GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = false;
        }

        if(GameObject.Find("Capsule").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = false;
        }

        if (GameObject.Find("stapici") != null)
        {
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

        if (GameObject.Find("Lenses").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Lenses").GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    /// <summary>
    /// Re-enables the same colliders as IskljuciCol under the same lookup rules. The order differs,
    /// but each line stands alone.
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
        if(GameObject.Find("Capsule").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = true;
        }

        if(GameObject.Find("stapici") != null)
        {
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

        if (GameObject.Find("flaster") != null)
        {
            GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = true;
        }

        if (GameObject.Find("Lenses").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Lenses").GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
