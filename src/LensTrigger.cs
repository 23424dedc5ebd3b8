/*
 * Handles lenses entering this trigger. A lens tagged lens1 to lens5 shows the matching sprite on
 * desni, adds one to the LensCounter on vidT and hides pointerD. Once the count reaches four, a
 * one-time coroutine waits 1.5 s, turns on the collider of Levi and turns off the one on Desni. It
 * then swaps the vidT and sociva panels for vidT2 and sociva2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LensTrigger : MonoBehaviour {
    public bool snapped;
    GameObject lens;
    public GameObject desni;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public Sprite sprite4;
    public Sprite sprite5;
    public GameObject vidT;
    public GameObject sociva;
    public GameObject vidT2;
    public GameObject sociva2;
    public bool drama;
    public GameObject pointerD;
    public GameObject pointerL;
    // Use this for initialization
    void Start () {
        // drama guards CountThis so its sequence runs at most once.
        drama = true;
        // Levi's collider stays off until CountThis turns it on after the fourth lens.
        GameObject.Find("Levi").GetComponent<BoxCollider>().enabled = false;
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
                // The counter counts entries, not distinct lenses: a lens that leaves and
                // re-enters adds one again.
                vidT.GetComponent<LensCounter>().counter += 1;

                if(pointerD != null)
                {
                    pointerD.SetActive(false);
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

                if (pointerD != null)
                {
                    pointerD.SetActive(false);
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

                if (pointerD != null)
                {
                    pointerD.SetActive(false);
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

                if (pointerD != null)
                {
                    pointerD.SetActive(false);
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

                if (pointerD != null)
                {
                    pointerD.SetActive(false);
                }
            }

        }

        // Runs on every trigger entry, tagged or not, so the check also fires for unrelated
        // colliders.
        CheckCounter();
    }

    public void CheckCounter()
    {
        // Requires exact equality. Counter 3 plus an entering lens4 gives 4 and starts the
        // sequence; a fifth entry makes 5 and starts nothing.
        if (vidT.GetComponent<LensCounter>().counter == 4)
        {
            StartCoroutine("CountThis");
        }
    }

    IEnumerator CountThis()
    {
        if (drama == true)
        {
            // Cleared before the wait, so a call during the 1.5 s while the count is still 4 finds
            // drama false and ends at once.
            drama = false;
            yield return new WaitForSeconds(1.5f);
            drama = false;
            GameObject.Find("Levi").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("Desni").GetComponent<BoxCollider>().enabled = false;
            if (pointerD != null)
            {
                pointerD.SetActive(false);
            }
            pointerL.SetActive(true);
            // Per MoveTowards, sliding out lerps world position from endP to target and sliding in
            // does the reverse, each over about one second.
            vidT.GetComponent<MoveTowards>().StartSlidingOut();
            sociva.GetComponent<MoveTowards>().StartSlidingOut();
            vidT2.GetComponent<MoveTowards>().StartSlidingIn();
            sociva2.GetComponent<MoveTowards>().StartSlidingIn();
        }

    }
}
