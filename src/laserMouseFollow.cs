/*
 * Lets the player drag the object with the mouse while the cursor is hidden. It shows laser1 at
 * start, laser2 while held and laser3 after release, when the object jumps straight back to where
 * it started.
 */
using UnityEngine;

public class laserMouseFollow : MonoBehaviour
{
    private Vector2 spawnPos;
    private Vector2 screenPoint;
    private Vector3 offset;
    private Vector3 curScreenPoint;
    private Vector2 curPosition;
    public bool isSelected;

    public Sprite laser1;
    public Sprite laser2;
    public Sprite laser3;

    // Start is called before the first frame update
    void Start()
    {
        spawnPos = gameObject.transform.position;
        GetComponent<SpriteRenderer>().sprite = laser1;
    }

    // Update is called once per frame
    void Update()
    {
        

    }



    void ResetToPlace()
    {
        gameObject.transform.position = spawnPos;
    }



    private void OnMouseDown()
    {
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // The offset keeps the grab point under the cursor. An object at x 1 clicked where the
        // cursor maps to x 0.5 gives an offset of 0.5, so dragging the cursor to x 3 puts the
        // object at x 3.5.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        Cursor.visible = false;
        isSelected = true;
        GetComponent<SpriteRenderer>().sprite = laser2;
    }
    
    private void OnMouseDrag()
    {
        curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // curPosition is a Vector2, so z is dropped and the object ends up at z 0.
        transform.position = curPosition;
    }

    private void OnMouseUp()
    {
        ResetToPlace();
        GetComponent<SpriteRenderer>().sprite = laser3;
        Cursor.visible = true;
        isSelected = false;
    }

    public bool GetIsSelecter()
    {
        return isSelected;
    }



}
