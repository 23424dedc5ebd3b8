/*
 * Moves the object back and forth between the local positions pos1 and pos2; with speed 0.5, each
 * leg takes two seconds.
 */
using UnityEngine;

public class BoxPointerMovement : MonoBehaviour {

  public Vector3 pos1, pos2;
  public float speed;
	// Use this for initialization
	void Start () {
	
	}

  void Update() {
    transform.localPosition = Vector3.Lerp(pos1, pos2, Mathf.PingPong(Time.time * speed, 1.0f));
  }
}
