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
		transform.localPosition = Vector3.MoveTowards (transform.localPosition, pos2, step);
 		     
	}
}
