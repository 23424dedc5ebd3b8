/*
 * Drags a lens and returns it to its home at local (0.09, 0.22). A press grabs the lens and hides
 * the cursor, and dragging keeps the grab offset. Releasing sets lerpU so Update eases the lens
 * back, then snaps it home once it is within 0.5 units.
 */
using UnityEngine;

public class LensFollowMouse1 : MonoBehaviour
{
    //spawning position
    private Vector2 spawnPos;
    private Vector2 screenPoint;
    private Vector3 offset;
    private Vector3 curScreenPoint;
    private Vector2 curPosition;
    public bool isSelected;
    //lerping ukljuceno
    public bool lerpU;
    //pointer
    public GameObject pointer;

    // Start is called before the first frame update
    void Start()
    {
        spawnPos = new Vector2(0.09000023f, 0.22f);
        if (pointer != null)
        {
            pointer.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (lerpU)
        {
            // Each frame the gap shrinks by the factor 1 − 2 × deltaTime; from 2 units away it
            // drops below 0.5 after about 0.7 seconds, then Resetovanje snaps it exactly home.
            transform.localPosition = Vector2.Lerp(transform.localPosition, spawnPos, 2 * Time.deltaTime);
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
    private void ResetToPlace()
    {
        lerpU = true;
    }
    private void OnMouseDown()
    {
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        Cursor.visible = false;
        isSelected = true;
        // A new press cancels any glide still running, so Update does not pull against the drag.
        lerpU = false;
        if (pointer != null)
        {
            pointer.SetActive(true);
        }
    }
    void OnMouseDrag()
    {
        curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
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
    /// <summary>
    /// isSelected is true only between press and release.
    /// </summary>
    public bool GetIsSelecter()
    {
        return isSelected;
    }
}
