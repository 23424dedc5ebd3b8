/*
 * Lets the player drag an object with the mouse, shows extra scene sprites while it is held, and
 * eases it back to a fixed resting point when it is released. A press swaps the sprite to
 * Flaster2, shows stapiciNaStolu and the KrmeljP to KrmeljP3 sprites, and swaps mouthN for mouthX.
 * A release hides those sprites again and restores the mouth, but leaves Flaster2 in place until
 * DisableFlasterNaStolu reverts it. DjuroDebil counts its calls and, on the fourth, reports to
 * ProgressControl and destroys the object five seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class stapicFollowMouse : MonoBehaviour
{
    private Vector2 spawnPos;
    private Vector2 screenPoint; // Prostor na ekranu točke objekta. To znači da se koordinate svijeta pretvaraju u koordinate piksela
    private Vector3 offset; // Pomak između točke main.Camera.screenCoordi object/name i mousecurs
    private Vector3 curScreenPoint;
    private Vector2 curPosition;

    public bool isSelected;
    public Sprite Flaster1;
    public Sprite Flaster2;
    public GameObject stapiciNaStolu;

    public bool lerpU;

    public GameObject sSound;
    public int ocisceno; //koliko stapica je odsisano
    public GameObject mouthN, mouthX;

    void Start()
    {
        // The return target is fixed here rather than read from the transform, so moving the
        // object in the scene does not change where releases send it.
        spawnPos = new Vector2(-11.3f, 0.7800007f);
        // sSound is only switched off here; nothing else in this class touches it.
        sSound.SetActive(false);

        // Each KrmeljP sprite is optional: missing ones are skipped, and the null checks keep
        // Start from throwing when a scene lacks some of them.
        if(GameObject.Find("KrmeljP") != null)
        {
            GameObject.Find("KrmeljP").GetComponent<SpriteRenderer>().enabled = false;

        }
        if (GameObject.Find("KrmeljP1") != null)
        {
            GameObject.Find("KrmeljP1").GetComponent<SpriteRenderer>().enabled = false;

        }
        if (GameObject.Find("KrmeljP2") != null)
        {
            GameObject.Find("KrmeljP2").GetComponent<SpriteRenderer>().enabled = false;

        }
        if (GameObject.Find("KrmeljP3") != null)
        {
            GameObject.Find("KrmeljP3").GetComponent<SpriteRenderer>().enabled = false;

        }
        mouthN.SetActive(true);
        mouthX.SetActive(false);
    }


    void Update()
    {
        if (lerpU == true)
        {
            // Each frame closes 2 × deltaTime of the remaining gap, about 3.3% at 60 fps, and
            // Resetovanje snaps the last 0.5 units.
            transform.localPosition = Vector2.Lerp(transform.localPosition, spawnPos, 2f * Time.deltaTime);

            if (Vector2.Distance(transform.localPosition, spawnPos) < 0.5f)
            {
                Resetovanje();

            }
        }   
    }

    void Resetovanje()
    {
        lerpU = false;
        transform.localPosition = spawnPos;
    }

    void ResetToPlace()
    {
        lerpU = true;
    }

    void OnMouseDown()
    {
        // Without an ItemController the object is always draggable. With one, IsLocked being true
        // turns the press into a log message and sets up no drag state.
        if(GetComponent<ItemController>() != null)
        {
            if(GetComponent<ItemController>().IsLocked == false)
            {
                    screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
                // offset keeps the grabbed point under the cursor: with the object at (-11.3,
                // 0.78) and the cursor at (-11, 1), offset is (-0.3, -0.22).
                offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                Cursor.visible = false;
                isSelected = true;
                lerpU = false;
                // Flaster2 stays on after release; only DisableFlasterNaStolu switches back to
                // Flaster1 and hides stapiciNaStolu.
                GetComponent<SpriteRenderer>().sprite = Flaster2;
                stapiciNaStolu.SetActive(true);

                if (GameObject.Find("KrmeljP") != null)
                {
                    GameObject.Find("KrmeljP").GetComponent<SpriteRenderer>().enabled = true;

                }
                if (GameObject.Find("KrmeljP1") != null)
                {
                    GameObject.Find("KrmeljP1").GetComponent<SpriteRenderer>().enabled = true;

                }
                if (GameObject.Find("KrmeljP2") != null)
                {
                    GameObject.Find("KrmeljP2").GetComponent<SpriteRenderer>().enabled = true;

                }
                if (GameObject.Find("KrmeljP3") != null)
                {
                    GameObject.Find("KrmeljP3").GetComponent<SpriteRenderer>().enabled = true;

                }

                mouthN.SetActive(false);
                mouthX.SetActive(true);
            }
            else
            {
                Debug.Log("Zakljucano");
            }
        }
        else
        {
            // This branch repeats the unlocked path above, so both must be kept in step when
            // changing what a press does.
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
            Cursor.visible = false;
            isSelected = true;
            lerpU = false;
            GetComponent<SpriteRenderer>().sprite = Flaster2;
            stapiciNaStolu.SetActive(true);

            if (GameObject.Find("KrmeljP") != null)
            {
                GameObject.Find("KrmeljP").GetComponent<SpriteRenderer>().enabled = true;

            }
            if (GameObject.Find("KrmeljP1") != null)
            {
                GameObject.Find("KrmeljP1").GetComponent<SpriteRenderer>().enabled = true;

            }
            if (GameObject.Find("KrmeljP2") != null)
            {
                GameObject.Find("KrmeljP2").GetComponent<SpriteRenderer>().enabled = true;

            }
            if (GameObject.Find("KrmeljP3") != null)
            {
                GameObject.Find("KrmeljP3").GetComponent<SpriteRenderer>().enabled = true;

            }

            mouthN.SetActive(false);
            mouthX.SetActive(true);
        }
    }

    void OnMouseDrag()
    {
        // The lock is read again on every drag event, so a lock that turns on mid-drag stops
        // movement from the next frame.
        if(GetComponent<ItemController>() != null)
        {
            if (GetComponent<ItemController>().IsLocked == false)
            {
                curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
                transform.position = curPosition;
            }
            else
            {
                Debug.Log("Zakljucano");
            }
        }
        else
        {
            curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            transform.position = curPosition;
        }
    }

    void OnMouseUp()
    {
        if(GetComponent<ItemController>() != null)
        {
            if(GetComponent<ItemController>().IsLocked == false)
            {
                // Starts the return glide. The cursor and isSelected are restored only here or in
                // the branch without an ItemController, so a locked release leaves them as the
                // press set them.
                ResetToPlace();
                Cursor.visible = true;
                isSelected = false;

                if (GameObject.Find("KrmeljP") != null)
                {
                    GameObject.Find("KrmeljP").GetComponent<SpriteRenderer>().enabled = false;

                }
                if (GameObject.Find("KrmeljP1") != null)
                {
                    GameObject.Find("KrmeljP1").GetComponent<SpriteRenderer>().enabled = false;

                }
                if (GameObject.Find("KrmeljP2") != null)
                {
                    GameObject.Find("KrmeljP2").GetComponent<SpriteRenderer>().enabled = false;

                }
                if (GameObject.Find("KrmeljP3") != null)
                {
                    GameObject.Find("KrmeljP3").GetComponent<SpriteRenderer>().enabled = false;

                }

                mouthN.SetActive(true);
                mouthX.SetActive(false);
                }
            else
            {
                Debug.Log("Zakljucano");
            }
        }
        else
        {
            ResetToPlace();
            Cursor.visible = true;
            isSelected = false;

            if (GameObject.Find("KrmeljP") != null)
            {
                GameObject.Find("KrmeljP").GetComponent<SpriteRenderer>().enabled = false;

            }
            if (GameObject.Find("KrmeljP1") != null)
            {
                GameObject.Find("KrmeljP1").GetComponent<SpriteRenderer>().enabled = false;

            }
            if (GameObject.Find("KrmeljP2") != null)
            {
                GameObject.Find("KrmeljP2").GetComponent<SpriteRenderer>().enabled = false;

            }
            if (GameObject.Find("KrmeljP3") != null)
            {
                GameObject.Find("KrmeljP3").GetComponent<SpriteRenderer>().enabled = false;

            }

            mouthN.SetActive(true);
            mouthX.SetActive(false);
        }
    }

    /// <summary>
    /// Reverses the sprite swap made at press time; this class never calls it itself.
    /// </summary>
    public void DisableFlasterNaStolu()
    {
        GetComponent<SpriteRenderer>().sprite = Flaster1;
        stapiciNaStolu.SetActive(false);
    }



    public void DjuroDebil()
    {
        // ocisceno is compared with == 4, so completion fires once, on the fourth call; further
        // calls keep counting without repeating it.
        ocisceno++;
        if(ocisceno == 4)
        {
            // The SliderCanvas object and its ProgressControl must exist, since both Find results
            // are used without checks.
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().stapicU = true;
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
            StartCoroutine(WaitForSecond());
        }
    }

    public IEnumerator WaitForSecond()
    {
        // WaitForSeconds counts scaled time, so with Time.timeScale at 0 the destroy does not
        // happen.
        yield return new WaitForSeconds(5);
        Destroy(this.gameObject);
    }

    public bool GetIsSelecter()
    {
        return isSelected;
    }

}
