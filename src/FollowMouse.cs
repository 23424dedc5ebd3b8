/*
 * While mouse button 0 is held and touchInput is set, each frame moves the object moveSpeed of the
 * remaining way to the cursor. For example, with a speed of 0.1 and a target at x = 10, x goes
 * from 0 to 1, then 1.9.
 */
using UnityEngine;

public class FollowMouse : MonoBehaviour {
	
	public float moveSpeed = 0.1f;
	Vector3 mousePosition;
	public bool touchInput = false;

	public bool selected = false;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButton(0) && touchInput)
		{
			selected = !selected;
			mousePosition = Input.mousePosition;
			mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
			// Vector2.Lerp drops z, so the object ends up at z = 0.
			transform.position = Vector2.Lerp(transform.position, mousePosition, moveSpeed);
		}
		if(selected)
		{
			float x = transform.position.x;
			float y = transform.position.y;
			float z = transform.position.z;
			transform.position = new Vector3(x,y,z);
		}

	}
	
}
