/*
 * Lets the player drag this object with the mouse and sends it back to a fixed local spot on
 * release. While the object is held, the cursor is hidden, isSelected is true and the optional
 * pointer is shown. On release, Update glides it home. ocisceno only grows, by one per DjuroDebil
 * call.
 */
using UnityEngine;

public class LensFollowMouse : MonoBehaviour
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
    //ocisceno
    public int ocisceno;
    //pointer
    public GameObject pointer;

    // Start is called before the first frame update
    void Start()
    {
        spawnPos = new Vector2(0.09f, 1.05f);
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
            // Lerp covers 2 × deltaTime of the remaining gap per frame, about 3.3% at 60 fps; a
            // release 2 units away falls under the 0.5 snap distance after about 0.7 seconds.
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
        lerpU = false;
        if(pointer != null)
        {
            pointer.SetActive(true);
        }
    }
    void OnMouseDrag()
    {
        curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        // Storing into a Vector2 drops z, so the object sits at world z 0 while dragged.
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
    public void DjuroDebil()
    {
        ocisceno += 1;
    }
    public bool GetIsSelecter()
    {
        return isSelected;
    }
}
