/*
 * Lets the player drag this object with the mouse and, on release, eases it back to a fixed local
 * spawn position. The mouse handlers move the object and toggle isSelected, cursor visibility and
 * an optional pointer. Update performs the return while lerpU is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class LensFollowMouse4 : MonoBehaviour
{
    Vector2 spawnPos;

    Vector2 screenPoint;
    Vector3 offset;
    Vector3 curScreenPoint;
    Vector2 curPosition;
    public bool isSelected;

    public bool lerpU = false;

    public GameObject pointer;

  
    void Start () {
        spawnPos = new Vector2(0.09000023f, -2.1f);

        if(pointer != null)
        {
            pointer.SetActive(false);
        }
    }
	
	void Update () {

        if (lerpU == true)
        {
            // Each frame covers 2·deltaTime of the remaining gap, for example 4% with 0.02 s
            // frames, so the motion slows as it nears spawnPos. The Vector2 sets z to 0.
            transform.localPosition = Vector2.Lerp(transform.localPosition, spawnPos, 2 * Time.deltaTime);
            // Within 0.5 units it jumps the rest of the way and clears lerpU.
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
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        Cursor.visible = false;
        isSelected = true;
        // Grabbing the object mid-return cancels the return, so Update doesn't pull against the
        // drag.
        lerpU = false;

        if (pointer != null)
        {
            pointer.SetActive(true);
        }
    }

    void OnMouseDrag()
    {
        curScreenPoint = new Vector2(Input.mousePosition.x ,Input.mousePosition.y);

        curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
    }

    void OnMouseUp()
    {
        ResetToPlace();
        Cursor.visible = true;
        isSelected = false;

        if (pointer != null)
        {
            pointer.SetActive(false);
        }
    }

    public bool GetIsSelecter()
    {
        return isSelected;
    }
}
