/*
 * Drags an object with the mouse and eases it back to its original local position on release,
 * until SnapToTrigger fixes it to the object named Puk5. Press, drag and release share the offset
 * field and the lerpU flag; Update performs the glide while lerpU and dramaT are both true. Once
 * dramaT is cleared, Update tracks puk1 instead.
 */
using UnityEngine;

public class XrayFollow4 : MonoBehaviour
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

        // The marker is looked up by name only once. Update dereferences puk1 after a snap, so an
        // object named Puk5 must exist by then.
        puk1 = GameObject.Find("Puk5");
    }


    void Update()
    {
        if (lerpU == true && dramaT == true)
        {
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
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        Cursor.visible = false;
        isSelected = true;
        lerpU = false;
    }

    void OnMouseDrag()
    {
        curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        // The cursor's world point plus the stored offset: an offset of (0.5, -0.2) and a cursor
        // at (3, 3) put the object at (3.5, 2.8).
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
        transform.position = GameObject.Find("Puk5").transform.position;
    }

    public bool GetIsSelecter()
    {
        return isSelected;
    }
}
