using UnityEngine;
using System.Collections;

public class GUISlide : MonoBehaviour {

    public Vector3 StartPosition;
    public Vector3 EndPosition;
    public float Speed;

    /// <summary>
    /// Coroutines are started by name so StopCoroutine can stop them by the same string.
    /// </summary>
    public void StartSlidingIn()
    {
        StopCoroutine("SlideOutX");
        StartCoroutine("SlideInX");
    }

    public void StartSlidingOut()
    {
        StopCoroutine("SlideInX");
        StartCoroutine("SlideOutX");
    }

    /// <summary>
    /// Moves only x back to StartPosition.x over Speed seconds; z is reset to 0 and y is kept.
    /// </summary>
    public IEnumerator SlideOutX () {
        float posX = transform.position.x; // pulling only our X value right here
        float t = 0; // setting our zero spot

        // t goes up after the yield, so the last frame lands just short of 1 and never snaps
        // exactly to the target.
        while (t < 1) // setting our 1 spot
        {
            float newX = Mathf.Lerp(posX, StartPosition.x, t); // cycling through the start position + how far we moved the time forward
            transform.position = new Vector3(newX, transform.position.y); // moving the GameObject through time
            yield return null;
            // Speed is the duration in seconds; a Speed of 0 makes t infinite and ends the loop
            // after one frame.
            t += Time.deltaTime / Speed;
        }
	}

    /// <summary>
    /// Same as SlideOutX but moves toward EndPosition.x.
    /// </summary>
    public IEnumerator SlideInX()
    {
        float posX = transform.position.x; // pulling only our X value right here
        float t = 0; // setting our zero spot

        while (t < 1) // setting our 1 spot
        {
            float newX = Mathf.Lerp(posX, EndPosition.x, t); // cycling through the start position + how far we moved the time forward
            transform.position = new Vector3(newX, transform.position.y); // moving the GameObject through time
            yield return null;
            t += Time.deltaTime / Speed;
        }
    }
}
