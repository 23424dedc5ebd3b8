/*
 * Handles lenses entering this trigger. A lens tagged lens1 to lens5 shows the matching sprite on
 * desni, adds one to the LensCounter on vidT and hides pointerL. On the fourth entry a one-time
 * coroutine waits 1.5 s. It then shuts the lens panels and sprites down and reports to the
 * ProgressControl on SliderCanvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LensTrigger1 : MonoBehaviour {
    public bool snapped;
    GameObject lens;
    public GameObject desni;
    public GameObject levi;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public Sprite sprite4;
    public Sprite sprite5;
    public GameObject vidT;
    public GameObject sociva;
    public GameObject lenses;
    public bool drama;
    public GameObject pointerL;
    public GameObject pointerD;
    // Use this for initialization
    void Start () {
        // drama lets the CountThis sequence run at most once.
        drama = true;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "lens1")
        {
            lens = col.gameObject;
            snapped = true;

            if (snapped == true)
            {
                snapped = false;
                desni.GetComponent<SpriteRenderer>().sprite = sprite1;
                // Counts entries, so a lens that re-enters adds one again.
                vidT.GetComponent<LensCounter>().counter += 1;

                if(pointerL != null)
                {
                    pointerL.SetActive(false);
                }
            }

        }

        else if (col.gameObject.tag == "lens2")
        {
            lens = col.gameObject;
            snapped = true;

            if (snapped == true)
            {
                snapped = false;
                desni.GetComponent<SpriteRenderer>().sprite = sprite2;
                vidT.GetComponent<LensCounter>().counter += 1;

                if (pointerL != null)
                {
                    pointerL.SetActive(false);
                }
            }

        }

        else if (col.gameObject.tag == "lens3")
        {
            lens = col.gameObject;
            snapped = true;

            if (snapped == true)
            {
                snapped = false;
                desni.GetComponent<SpriteRenderer>().sprite = sprite3;
                vidT.GetComponent<LensCounter>().counter += 1;

                if (pointerL != null)
                {
                    pointerL.SetActive(false);
                }
            }

        }

        else if (col.gameObject.tag == "lens4")
        {
            lens = col.gameObject;
            snapped = true;

            if (snapped == true)
            {
                snapped = false;
                desni.GetComponent<SpriteRenderer>().sprite = sprite4;
                vidT.GetComponent<LensCounter>().counter += 1;

                if (pointerL != null)
                {
                    pointerL.SetActive(false);
                }
            }

        }

        else if (col.gameObject.tag == "lens5")
        {
            lens = col.gameObject;
            snapped = true;

            if (snapped == true)
            {
                snapped = false;
                desni.GetComponent<SpriteRenderer>().sprite = sprite5;
                vidT.GetComponent<LensCounter>().counter += 1;

                if (pointerL != null)
                {
                    pointerL.SetActive(false);
                }
            }

        }

        // Checked after every entry, including entries by untagged colliders.
        CheckCounter();
    }

    public void CheckCounter()
    {
        // Only exactly 4 starts the sequence; later entries push the count past 4 and are ignored.
        if (vidT.GetComponent<LensCounter>().counter == 4)
        {
            StartCoroutine("CountThis");
        }
    }

    IEnumerator CountThis()
    {
        if (drama == true)
        {
            // Cleared before the wait, so calls during the 1.5 s delay exit at once.
            drama = false;
            yield return new WaitForSeconds(1.5f);

            drama = false;
            // Turning off Desni's collider stops further trigger entries on that object.
            GameObject.Find("Desni").GetComponent<BoxCollider>().enabled = false;
            // Unity defers Destroy to the end of the frame, so the BoxCollider2D still exists
            // while UkljuciCol runs on the next line.
            Destroy(GameObject.Find("Lenses").GetComponent<BoxCollider2D>());
            GameObject.Find("Lenses").GetComponent<Dioptrija>().UkljuciCol();
            // Slides the three panels out, each lerping world position from endP to target over
            // about a second, per MoveTowards.
            vidT.GetComponent<MoveTowards>().StartSlidingOut();
            sociva.GetComponent<MoveTowards>().StartSlidingOut();
            lenses.GetComponent<MoveTowards>().StartSlidingOut();

            desni.SetActive(false);
            levi.SetActive(false);
            // Destroying pointerD removes it for good, unlike the SetActive toggles used
            // elsewhere.
            Destroy(pointerD);
            // pumpaU is set first, so SveGotovo runs with it already true.
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().pumpaU = true;
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
        }
    }
}
