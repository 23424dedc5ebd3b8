/*
 * Watches four toy objects and, once all four report destroyed, closes the second mini-game 1.5 s
 * later. Closing hides the canvas and toys, swaps the vacuum objects, calls UkljuciCol on the
 * CanvasTrigger of ObjMiniGame and then destroys this object.
 */
using UnityEngine;
using System.Collections;

public class GOTOVO2CS : MonoBehaviour {
    private bool test5;
    private bool test6;
    private bool test7;
    private bool test8;
    public Canvas miniGameCanvas2;
    public GameObject toyz;
    public GameObject cleaner;
    public bool isClosed2;

    public bool didClose;
    public GameObject uSound;
    public GameObject vacuumD;


    void Update()
    {
        // Polled each frame by name. kanta, lego, duck and pegla must all stay findable, or Find
        // returns null and the GetComponent call throws.
        test5 = GameObject.Find("kanta").GetComponent<ToyDestroyCS>().GetIsDestroyed();
        test6 = GameObject.Find("lego").GetComponent<ToyDestroyCS>().GetIsDestroyed();
        test7 = GameObject.Find("duck").GetComponent<ToyDestroyCS>().GetIsDestroyed();
        test8 = GameObject.Find("pegla").GetComponent<ToyDestroyCS>().GetIsDestroyed();
        // didClose makes sure the closing coroutine starts once, not on every frame after the
        // fourth toy is gone.
        if (test5 == true && test6 == true && test7 == true && test8 == true && !didClose)
        {
            didClose = true;
            StartCoroutine(WaitAndClose(1.5f));
        }
    }

    IEnumerator WaitAndClose(float time)
    {
        yield return new WaitForSeconds(time);
        miniGameCanvas2.enabled = false;
        // The renderer is turned off before cleaner is activated, so cleaner becomes active
        // without being drawn.
        cleaner.GetComponent<SpriteRenderer>().enabled = false;
        cleaner.SetActive(true);
        vacuumD.SetActive(false);
        GameObject.Find("vacuumcleaner").GetComponent<SpriteRenderer>().enabled = true;
        // Find only sees active objects, so usisivac must still be active at this point. After
        // this line, another Find for it would return null.
        GameObject.Find("usisivac").SetActive(false);
        GameObject.Find("ObjMiniGame").GetComponent<CanvasTrigger>().UkljuciCol();

        toyz.SetActive(false);
        uSound.SetActive(false);
        Destroy(this.gameObject);
    }


    public bool GetIsClosed()
    {
        return isClosed2;
    }
}
