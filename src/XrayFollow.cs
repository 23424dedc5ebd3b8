/*
 * Lets the player drag an object with the mouse and, on release, eases it back to its starting
 * local position, until SnapToTrigger pins it to the scene object named Puk1. OnMouseDown stores
 * the grab offset, OnMouseDrag applies it, and OnMouseUp sets lerpU so Update runs the return
 * glide. Once dramaT is false, Update copies puk1's position every frame instead.
 */
using UnityEngine;

public class XrayFollow : MonoBehaviour
{
    private Vector2 spawnPos;
    private Vector2 screenPoint; // Prostor na ekranu točke objekta. To znači da se koordinate svijeta pretvaraju u koordinate piksela
    private Vector3 offset; // Pomak između točke main.Camera.screenCoordi object/name i mousecurs
    private Vector3 curScreenPoint;
    private Vector2 curPosition;

    public bool isSelected;

    public bool lerpU;

    public bool dramaT;

    public GameObject puk1;
    void Start()
    {
        spawnPos = gameObject.transform.localPosition;
        dramaT = true;

        puk1 = GameObject.Find("Puk1");
    }


    void Update()
    {
        if (lerpU == true && dramaT == true)
        {
            // Each frame covers 2 × deltaTime of the remaining gap, about 0.033 at 60 fps, so a
            // 5-unit gap shrinks to about 4.83 in one frame; within 0.5 units Resetovanje snaps it
            // home.
            transform.localPosition = Vector2.Lerp(transform.localPosition, spawnPos, 2f * Time.deltaTime);

            if (Vector2.Distance(transform.localPosition, spawnPos) < 0.5f)
            {
                Resetovanje();

            }
        }
        if (dramaT == false)
        {
            transform.position = puk1.transform.position;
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
        // With the object at (2, 1) and the cursor at (1.5, 1.2), offset is (0.5, -0.2), which
        // keeps the grabbed point under the pointer while dragging.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        Cursor.visible = false;
        isSelected = true;
        lerpU = false;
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
    }

    public void SnapToTrigger()
    {
        dramaT = false;
        lerpU = false;
        transform.position = GameObject.Find("Puk1").transform.position;
        Debug.Log("YEEEA");
    }

    public bool GetIsSelecter()
    {
        return isSelected;
    }
}
