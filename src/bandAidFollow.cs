/*
 * Lets the player drag the flaster with the mouse, then eases it back to a fixed local spawn point
 * on release. OnMouseDown stores the offset between the object and the cursor, and OnMouseDrag
 * keeps that offset while moving. OnMouseUp turns on easing in Update and clears isSelected a
 * second later. Other scripts read the flags through the getters and can pin the object with
 * SnapToTrigger.
 */
using UnityEngine;
using System.Collections;

public class bandAidFollow : MonoBehaviour
{
    Vector2 spawnPos;
    Vector2 screenPoint;
    Vector3 offset;
    Vector3 curScreenPoint;
    Vector2 curPosition;
    public bool isSelected = false;
    public Canvas bandAidCanvas;
    public GameObject bandACanvas;
    public Sprite Flaster1;
    public Sprite Flaster2;
    public GameObject FlasterNaStolu;
    public GameObject point;
    public bool lerpU = false;
    public bool test1 = false;
    void Start()
    {  
        // The spawn point is in local coordinates, matching how Update eases and Resetovanje
        // snaps.
        spawnPos = new Vector2(-12.55f, -3.939999f);
        point.GetComponent<SpriteRenderer>().enabled = false;
        test1 = false;
     }
    void Update()
    {
        if (lerpU == true)
        {
            // Covers 2·deltaTime of the remaining distance each frame, about 3% at 60 fps, so
            // motion slows near the target; the 0.5 check ends it with a snap.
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
    void ResetToPlace()
    {
        lerpU = true;
    }
    void OnMouseDown()
    {
        // Cancels a pending WaitForSecond so an earlier release cannot clear isSelected during
        // this drag.
        StopAllCoroutines();
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // The offset keeps the grab point under the cursor; the screen point passed here has z =
        // 0.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        Cursor.visible = false;
        isSelected = true;
        lerpU = false;
        point.GetComponent<SpriteRenderer>().enabled = true;
        GetComponent<SpriteRenderer>().sprite = Flaster2;
        FlasterNaStolu.SetActive(true);
        if (GameObject.Find("beliFlaster") != null)
        {
            Destroy(GameObject.Find("beliFlaster"));
        }
        
    }

    void OnMouseDrag()
    {
        curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // curPosition is a Vector2, so the object's z is set to 0 while dragged.
        transform.position = curPosition;
        point.GetComponent<SpriteRenderer>().enabled = true;

    }

    public void DisableFlasterNaStolu()
    {
        GetComponent<SpriteRenderer>().sprite = Flaster1;
        FlasterNaStolu.SetActive(false);
    }
    void OnMouseUp()
    {
        ResetToPlace();
        Cursor.visible = true;
        StartCoroutine(WaitForSecond());
        point.GetComponent<SpriteRenderer>().enabled = false;
        bandAidCanvas.enabled = false;
    }

    public bool GetIsSelecter()
    {
        return isSelected;
    }
    public void SnapToTrigger()
    {
        transform.position = GameObject.Find("noseScratch").transform.position;
        // Clearing lerpU stops Update from pulling the object back toward spawnPos.
        lerpU = false;
    }
    public bool GetIsTest()
    {
        return test1;
    }
    IEnumerator WaitForSecond()
    {
        // isSelected stays true for one second after release, so GetIsSelecter still reports it
        // during that time.
        yield return new WaitForSeconds(1f);
        isSelected = false;
    }
}
