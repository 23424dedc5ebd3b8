/*
 * Lets the object be dragged with the mouse and, on release, glides it back to where it started.
 * Once SnapToTrigger runs, the glide is turned off and Update copies the Puk6 object's position
 * onto this one every frame. Releasing the mouse after that still sets lerpU, but the glide waits
 * for dramaT too, so it stays off.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class XrayFollow5 : MonoBehaviour
{
    /// <summary>
    /// The local position recorded in Start, which is where the release glide ends.
    /// </summary>
    private Vector2 spawnPos;
    private Vector2 screenPoint;

    private Vector3 offset;
    private Vector3 curScreenPoint;
    private Vector2 curPosition;
    public bool isSelected = false;
    public bool lerpU;
    public bool dramaT;
    public GameObject puk1;
    

    void Start()
    {
        spawnPos = gameObject.transform.localPosition;
        dramaT = true;
        puk1 = GameObject.Find("Puk6");
    }
    void Update()
    {
        if (lerpU == true && dramaT == true)
        {

            // Each frame moves 2*deltaTime of the distance still left, about 0.033 at 60 fps, so
            // the object slows and never fully arrives; the 0.5 cutoff snaps it home.
            transform.localPosition = Vector2.Lerp(transform.localPosition, spawnPos, 2f * Time.deltaTime);
            if (Vector2.Distance(transform.localPosition, spawnPos) < 0.5f)
            {
                Resetovanje();
            }

        }

        if(dramaT == false)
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

    private void OnMouseDown()
    {
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // Keeps the grab point under the cursor, so the object doesn't jump when the drag starts.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        Cursor.visible = false;
      
        isSelected = true;
        lerpU = false;

    }

    private void OnMouseDrag()
    {
        curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        



    }

    private void OnMouseUp()
    {
        
        ResetToPlace();
        Cursor.visible = true;
    
        isSelected = false;
    }
    public void SnapToTrigger()
    {
        // Turns off the return glide and makes Update follow Puk6.
        dramaT = false;
        lerpU = false;
        transform.position = GameObject.Find("Puk6").transform.position;
    }
    public bool GetIsSelecter()
    {
        return isSelected;
    }


}
