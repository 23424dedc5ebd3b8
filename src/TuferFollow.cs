/*
 * Lets the mouse drag this object, swapping to the maramica2 sprite and showing three pointer
 * objects while it is held, then snaps it straight back on release. DjuroDebil counts cleaning
 * hits. The third hit reports tuferiU to SliderCanvas's ProgressControl and starts a stepped fade
 * that ends by destroying the object.
 */
using UnityEngine;
using System.Collections;

public class TuferFollow : MonoBehaviour
{

    private Vector2 spawnPos;
    private Vector2 screenPoint;
    private Vector3 offset;
    private Vector3 curScreenPoint;
    private Vector2 curPosition;
    public bool isSelected;
	public int ocisceno1;
	public Sprite maramica1;
	public Sprite maramica2;
	public GameObject pointer1;
	public GameObject pointer2;
	public GameObject pointer3;

    void Start()
    {   
        // Home is captured in world space at start, so ResetToPlace returns the object here
        // instantly, with no easing.
        spawnPos = gameObject.transform.position;
		pointer1.SetActive (false);
		pointer2.SetActive (false);
		pointer3.SetActive (false);
    }

    void Update()
    {

    }

    void ResetToPlace()
    {
        gameObject.transform.position = spawnPos;
    }

    void OnMouseDown()
    {
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // The grab offset keeps the object at the same position relative to the cursor while it is
        // dragged.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        Cursor.visible = true;
        isSelected = true;
		GetComponent<SpriteRenderer> ().sprite = maramica2;
		pointer1.SetActive (true);
		pointer2.SetActive (true);
		pointer3.SetActive (true);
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
		GetComponent<SpriteRenderer> ().sprite = maramica1;
		pointer1.SetActive (false);
		pointer2.SetActive (false);
		pointer3.SetActive (false);
    }

    public void DjuroDebil()
    {
		ocisceno1++;
		// This is an equality test, so only the third hit reports progress and starts the fade.
		if (ocisceno1 == 3) {
			GameObject.Find ("SliderCanvas").GetComponent<ProgressControl> ().tuferiU = true;
			GameObject.Find ("SliderCanvas").GetComponent<ProgressControl> ().SveGotovo ();

			StartCoroutine (WaitForSecond());

		}

    }

	 IEnumerator WaitForSecond()	
	{
		yield return new WaitForSeconds (1f);
		SpriteRenderer curRend = GetComponent<SpriteRenderer> ();
		// Only alpha changes and RGB is kept. Timeline: 0.7 at 1s, 0.5 at 1.6s, 0.3 at 2.1s, 0.1
		// at 2.7s, then the object is destroyed at 3.3s.
		curRend.color = new Color (curRend.color.r, curRend.color.g, curRend.color.b, 0.7f);
		yield return new WaitForSeconds (0.6f);
		curRend = GetComponent<SpriteRenderer> ();
		curRend.color = new Color (curRend.color.r, curRend.color.g, curRend.color.b, 0.5f);
		yield return new WaitForSeconds (0.5f);
		curRend = GetComponent<SpriteRenderer> ();
		curRend.color = new Color (curRend.color.r, curRend.color.g, curRend.color.b, 0.3f);
		yield return new WaitForSeconds (0.6f);
		curRend = GetComponent<SpriteRenderer> ();
		curRend.color = new Color (curRend.color.r, curRend.color.g, curRend.color.b, 0.1f);
		yield return new WaitForSeconds (0.6f);
		Destroy (gameObject);

    }

	public bool GetIsSelecter()
	{
		return isSelected;
	}
}
