using UnityEngine;

public class TDropMovement : MonoBehaviour {

	public Vector3 pos1;
	public Vector3 pos2;
	public float speed;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		var step = speed * Time.deltaTime;
		// MoveTowards starts from pos1 each frame, so the object sits one step from pos1 instead
		// of advancing toward pos2.
		transform.localPosition = Vector3.MoveTowards (pos1, pos2, step);
 		     
	}
}
