/*
 * Lets the player drag this object with the mouse and, while lerpU is set, eases it back to where
 * it stood at Start.
 */
using UnityEngine;

public class InsectCatcherFollowe : MonoBehaviour {

    public Vector2 spawnPos;
    Vector2 screenPoint;
    Vector3 offset;
    Vector3 curScreenPoint;
    Vector2 curPosition;

    public bool isSelected;

    public bool lerpU;

    void Start()
    {
        // Only x and y are kept as the home point.
        spawnPos = gameObject.transform.position;
    }

    void Update()
    {
        if (lerpU == true)
        {
            // Each frame covers a 2 * deltaTime share of the remaining distance, about 3% at 60
            // frames per second. The motion slows as the object nears home, and the snap below
            // ends it.
            transform.position = Vector2.Lerp(transform.position, spawnPos, 2 * Time.deltaTime);

            // Within 0.5 units the easing stops and the object jumps the rest of the way.
            if (Vector2.Distance(transform.position, spawnPos) < 0.5f)
            {
                Resetovanje();
            }
        }
    }

    void Resetovanje()
    {
        lerpU = false;
        transform.position = spawnPos;
    }

    void ResetToPlace()
    {
        lerpU = true;
    }

    void OnMouseDown()
    {
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // The grab offset keeps the grabbed point under the cursor instead of jumping the object's
        // centre to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        Cursor.visible = false;
        isSelected = true;
        // A grab cancels any return in progress; letting go does not start one.
        lerpU = false;

    }

    void OnMouseDrag()
    {
        curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // Assigning a Vector2 sets z to 0.
        transform.position = curPosition;
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        isSelected = false;
    }

    public bool GetIsSelecter()
    {
        return isSelected;
    }
}
