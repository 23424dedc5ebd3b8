/*
 * Lets the player drag an object with the mouse, shows the VacuumPL and VacuumPD sprites and swaps
 * mouthN for mouthX while it is held, and eases it back to a fixed resting point on release. While
 * an attached ItemController reports IsLocked, presses, drags and releases only log a message.
 * DjuroDebil counts its calls and, on the eighth, marks usisivacU on ProgressControl.
 */
using UnityEngine;

public class vacuumCleanerFollow : MonoBehaviour
{
    public Vector2 spawnPos;
    private Vector2 screenPoint;
    private Vector3 offset;
    private Vector3 curScreenPoint;
    private Vector2 curPosition;

    public bool isSelected;

    public bool lerpU;

    public GameObject uSound;

    public int ocisceno;

    public GameObject mouthN, mouthX;


    void Start()
    {
        // The public spawnPos is overwritten here, so a value set in the Inspector never takes
        // effect; (5.72, 0.28) is the resting point.
        spawnPos = new Vector2(5.72f, 0.28f);
        uSound.SetActive(false);

        // These lookups have no null check, so VacuumPL and VacuumPD must exist and carry a
        // SpriteRenderer, here and on every press and release.
        GameObject.Find("VacuumPL").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("VacuumPD").GetComponent<SpriteRenderer>().enabled = false;
        mouthN.SetActive(true);
        mouthX.SetActive(false);
    }


    void Update()
    {
        if (lerpU == true)
        {
            // Closes 2 × deltaTime of the gap each frame: at 60 fps a 4-unit gap becomes about
            // 3.87, and Resetovanje snaps the final 0.5 units.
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
        // With no ItemController the object is always usable; the lock is read again on each mouse
        // event rather than cached.
        if (GetComponent<ItemController>() != null)
        {
            if (GetComponent<ItemController>().IsLocked == false)
            {
                screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
                // offset is the object minus the cursor in world space. OnMouseDrag adds it back
                // so the object does not jump to centre on the pointer.
                offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                Cursor.visible = false;
                isSelected = true;
                lerpU = false;

                GameObject.Find("VacuumPL").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("VacuumPD").GetComponent<SpriteRenderer>().enabled = true;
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
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
            Cursor.visible = false;
            isSelected = true;
            lerpU = false;

            GameObject.Find("VacuumPL").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("VacuumPD").GetComponent<SpriteRenderer>().enabled = true;
            mouthN.SetActive(false);
            mouthX.SetActive(true);
        }
    }

    void OnMouseDrag()
    {
        if (GetComponent<ItemController>() != null)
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
        if (GetComponent<ItemController>() != null)
        {
            if (GetComponent<ItemController>().IsLocked == false)
            {
                // Restores the cursor and the idle mouth. A locked release skips this, leaving the
                // cursor hidden if the press was unlocked.
                ResetToPlace();
                Cursor.visible = true;
                isSelected = false;
                GameObject.Find("VacuumPL").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("VacuumPD").GetComponent<SpriteRenderer>().enabled = false;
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
            // Only this branch, with no ItemController, switches uSound off on release.
            uSound.SetActive(false);
            isSelected = false;
            GameObject.Find("VacuumPL").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("VacuumPD").GetComponent<SpriteRenderer>().enabled = false;
            mouthN.SetActive(true);
            mouthX.SetActive(false);
        }
    }

    public void DjuroDebil()
    {
        ocisceno++;
        // Equality with 8 makes completion fire once, on the eighth call, and the object is not
        // destroyed afterwards.
        if (ocisceno == 8)
        {
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().usisivacU = true;
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
        }
    }

    public bool GetIsSelecter()
    {
        return isSelected;
    }



}
