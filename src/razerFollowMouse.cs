/*
 * Drives a draggable tool that, while held, hides the cursor, shows the RazerPointerL and
 * RazerPointerD sprites, swaps mouthN for mouthX and activates rSound. On release it sets lerpU,
 * and Update glides the object back to spawnPos before snapping it there. If an attached
 * ItemController reports IsLocked, press, drag and release only log; without that component the
 * tool is always usable. DjuroDebil counts calls and reports completion to ProgressControl on the
 * sixth.
 */
using UnityEngine;

public class razerFollowMouse : MonoBehaviour
{

    /// <summary>
    /// This is public, but Start overwrites any Inspector value with a fixed local position.
    /// </summary>
    public Vector2 spawnPos;
    private Vector2 screenPoint;
    private Vector3 offset;
    private Vector3 curScreenPoint;
    private Vector2 curPosition;
    public bool isSelected;
    /// <summary>
    /// Set on release and cleared on press, so grabbing the tool while it is returning stops the
    /// glide.
    /// </summary>
    public bool lerpU;
    public GameObject rSound;
    public GameObject mouthN;
    public GameObject mouthX;
    public int ocisceno;


    // Start is called before the first frame update
    void Start()
    {
        spawnPos = new Vector2(-5.55f, 0.4799995f);
        rSound.SetActive(false);
        GameObject.Find("RazerPointerL").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("RazerPointerD").GetComponent<SpriteRenderer>().enabled = false;
        mouthN.SetActive(true);
        mouthX.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (lerpU == true)
        {
            // Each frame the object moves 2 × deltaTime of the remaining gap, which eases it in.
            // At 50 fps a gap of 4 shrinks by 0.16 to 3.84. The return uses localPosition, while
            // dragging sets world position.
            transform.localPosition = Vector2.Lerp(transform.localPosition, spawnPos, 2 * Time.deltaTime);
            // Once the object is within 0.5 units, Resetovanje ends the glide by jumping exactly
            // to spawnPos.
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

    void ResetToPlace()
    {
        lerpU = true;
    }

    private void OnMouseDown()
    {
        // Both branches do the same setup and differ only in the lock check.
        if (GetComponent<ItemController>() != null)
        {
            if (!GetComponent<ItemController>().IsLocked)
            {
                screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
                offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                Cursor.visible = false;
                rSound.SetActive(false);
                isSelected = true;
                lerpU = false;

                rSound.SetActive(true);
                GameObject.Find("RazerPointerL").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("RazerPointerD").GetComponent<SpriteRenderer>().enabled = true;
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

            rSound.SetActive(true);
            GameObject.Find("RazerPointerL").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("RazerPointerD").GetComponent<SpriteRenderer>().enabled = true;
            mouthN.SetActive(false);
            mouthX.SetActive(true);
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

    /// <summary>
    /// If the item is locked at release, nothing is reset: the cursor stays hidden, isSelected
    /// stays true and the pointers stay visible.
    /// </summary>
    private void OnMouseUp()
    {
        if (GetComponent<ItemController>() != null)
        {
            if (!GetComponent<ItemController>().IsLocked)
            {
                ResetToPlace();
                Cursor.visible = true;
                isSelected = false;

                rSound.SetActive(false);
                GameObject.Find("RazerPointerL").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("RazerPointerD").GetComponent<SpriteRenderer>().enabled = false;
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
            rSound.SetActive(false);
            Cursor.visible = true;
            isSelected = false;

            GameObject.Find("RazerPointerL").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("RazerPointerD").GetComponent<SpriteRenderer>().enabled = false;
            mouthN.SetActive(true);
            mouthX.SetActive(false);
        }
    }


    public void DjuroDebil()
    {
        ocisceno++;
        // The equality check means only the sixth call reports, and later calls keep counting
        // without reporting again. A SliderCanvas object with a ProgressControl must exist.
        if (ocisceno == 6)
        {
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().razerU = true;
            GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
        }
    }

    public bool GetIsSelecter()
    {
        return isSelected;
    }
}
