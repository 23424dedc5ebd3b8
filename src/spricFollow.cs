/*
 * Drives a draggable tool that, while held, hides the cursor, shows igla and any of ZitPointer1 to
 * ZitPointer3 that exist, swaps mouthN for mouthX and activates soundA. Release sets the sprite
 * back to spric1, hides the pointers and sound, and sets lerpU so Update glides the object back to
 * spawnPos. If an attached ItemController has IsLocked set, press, drag and release only log.
 * DjuroDebil counts calls, and on the third it removes the collider and reports to
 * ProgressControl.
 */
using UnityEngine;

public class spricFollow : MonoBehaviour
{

	/// <summary>
	/// Start replaces any Inspector value with a fixed local position, which the return glide in
	/// Update then aims for.
	/// </summary>
	public Vector2 spawnPos;
    private Vector2 screenPoint;
    private Vector3 offset;
    private Vector3 curScreenPoint;
    private Vector2 curPosition;
    public bool isSelected;
    public bool lerpU;
    public GameObject mouthN;
    public GameObject mouthX;
    public int ocisceno;
    public GameObject igla;
    public Sprite spric1;

    public GameObject soundA;


    // Start is called before the first frame update
    void Start()
    {
        spawnPos = new Vector2(-0.79f, -0.07f);
        // Each pointer is optional, and GameObject.Find returns null when no active object has the
        // name, so these checks skip missing ones. Since Find sees only active objects, a pointer
        // that starts inactive is never touched here.
        if (GameObject.Find("ZitPointer1") != null)
        {
            GameObject.Find("ZitPointer1").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (GameObject.Find("ZitPointer2") != null)
        {
            GameObject.Find("ZitPointer2").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (GameObject.Find("ZitPointer3") != null)
        {
            GameObject.Find("ZitPointer3").GetComponent<SpriteRenderer>().enabled = false;
        }
        mouthN.SetActive(true);
        mouthX.SetActive(false);
        igla.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(lerpU==true)
        {
            // Each frame the object moves 2 × deltaTime of the remaining gap. At 50 fps a gap of 2
            // shrinks by 0.08 to 1.92.
            transform.localPosition = Vector2.Lerp(transform.localPosition, spawnPos, 2 * Time.deltaTime);
            // Once the object is closer than 0.5 units, Resetovanje jumps it to spawnPos and stops
            // the glide.
            if (Vector2.Distance(transform.localPosition, spawnPos) < 0.5)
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

    /// <summary>
    /// Unlike the razer's version, this also restores mouthN, mouthX and igla, so the face and igla
    /// reset as soon as the glide starts.
    /// </summary>
    void ResetToPlace()
    {
        lerpU = true;
        mouthN.SetActive(true);
        mouthX.SetActive(false);
        igla.SetActive(false);
    }

    private void OnMouseDown()
    {
        if (GetComponent<ItemController>() != null)
        {
            if (!GetComponent<ItemController>().IsLocked)
            {
                screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
                // The offset is the gap between the object and the cursor's world point, so
                // dragging keeps the grab point under the cursor instead of jumping the object's
                // centre there.
                offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                Cursor.visible = false;
                isSelected = true;
                lerpU = false;
                if (GameObject.Find("ZitPointer1") != null)
                {
                    GameObject.Find("ZitPointer1").GetComponent<SpriteRenderer>().enabled = true;
                }
                if (GameObject.Find("ZitPointer2") != null)
                {
                    GameObject.Find("ZitPointer2").GetComponent<SpriteRenderer>().enabled = true;
                }
                if (GameObject.Find("ZitPointer3") != null)
                {
                    GameObject.Find("ZitPointer3").GetComponent<SpriteRenderer>().enabled = true;
                }
                igla.SetActive(true);
                mouthN.SetActive(false);
                mouthX.SetActive(true);
                soundA.SetActive(true);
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
            if (GameObject.Find("ZitPointer1") != null)
            {
                GameObject.Find("ZitPointer1").GetComponent<SpriteRenderer>().enabled = true;
            }
            if (GameObject.Find("ZitPointer2") != null)
            {
                GameObject.Find("ZitPointer2").GetComponent<SpriteRenderer>().enabled = true;
            }
            if (GameObject.Find("ZitPointer3") != null)
            {
                GameObject.Find("ZitPointer3").GetComponent<SpriteRenderer>().enabled = true;
            }
            igla.SetActive(true);
            mouthN.SetActive(false);
            mouthX.SetActive(true);
            soundA.SetActive(true);
        }
    }

    private void OnMouseDrag()
    {
        if (GetComponent<ItemController>() != null)
        {
            if (!GetComponent<ItemController>().IsLocked)
            {
                curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
                transform.position = curPosition;
                // igla is turned on again every drag frame, so it stays visible even if something
                // else hides it during the drag.
                igla.SetActive(true);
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
            igla.SetActive(true);
        }
    }

    private void OnMouseUp()
    {
        if (GetComponent<ItemController>() != null)
        {
            // A locked item ignores the release entirely, leaving the cursor hidden, isSelected
            // true and soundA active.
            if (!GetComponent<ItemController>().IsLocked)
            {
                ResetToPlace();
                Cursor.visible = true;
                isSelected = false;

                // Release puts spric1 back, whatever sprite the renderer showed while the tool was
                // held.
                GetComponent<SpriteRenderer>().sprite = spric1;
                if (GameObject.Find("ZitPointer1") != null)
                {
                    GameObject.Find("ZitPointer1").GetComponent<SpriteRenderer>().enabled = false;
                }
                if (GameObject.Find("ZitPointer2") != null)
                {
                    GameObject.Find("ZitPointer2").GetComponent<SpriteRenderer>().enabled = false;
                }
                if (GameObject.Find("ZitPointer3") != null)
                {
                    GameObject.Find("ZitPointer3").GetComponent<SpriteRenderer>().enabled = false;
                }
                soundA.SetActive(false);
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

            GetComponent<SpriteRenderer>().sprite = spric1;
            if (GameObject.Find("ZitPointer1") != null)
            {
                GameObject.Find("ZitPointer1").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameObject.Find("ZitPointer2") != null)
            {
                GameObject.Find("ZitPointer2").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameObject.Find("ZitPointer3") != null)
            {
                GameObject.Find("ZitPointer3").GetComponent<SpriteRenderer>().enabled = false;
            }
            soundA.SetActive(false);
        }

    }

    /// <summary>
    /// Each call counts one, and only the third one triggers, because the check is an equality.
    /// </summary>
    public void DjuroDebil()
    {
        ocisceno++;
        if(ocisceno==3)
        {
            // Removing the BoxCollider2D stops OnMouseDown, OnMouseDrag and OnMouseUp from firing,
            // so the tool can no longer be picked up after the third count. A SliderCanvas object
            // with a ProgressControl must exist.
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().spricU = true;
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
        }
    }

    public bool GetIsSelecter()
    {
        return isSelected;
    }

}
