using UnityEngine;
using System.Collections;

public class GUISlide1 : MonoBehaviour {

    public Vector3 StartPosition;
    public Vector3 EndPosition;
    public float Speed;

    RectTransform _rectTr;

    public void StartSlidingIn()
    {
        // _rectTr is cached only here, so SlideOutY needs SlideInY to have run first or it hits a
        // null RectTransform.
        _rectTr = GetComponent<RectTransform>();
        StopCoroutine("SlideOutY");
        StartCoroutine("SlideInY");
    }

    public void StartSlidingOut()
    {
        StopCoroutine("SlideInY");
        StartCoroutine("SlideOutY");
    }

    /// <summary>
    /// Moves the local y to EndPosition.y over Speed seconds, keeps x and sets z to 0.
    /// </summary>
    public IEnumerator SlideInY()
    {
        float posY = _rectTr.localPosition.y; // pulling only our Y value right here
        float t = 0; // setting our zero spot

        while (t < 1) // setting our 1 spot
        {
            float newY = Mathf.Lerp(posY, EndPosition.y, t); // cycling through the start position + how far we moved the time forward
            _rectTr.localPosition = new Vector3(_rectTr.localPosition.x, newY); // moving the GameObject through time
            yield return null;
            // With Speed 0.5 and 60 fps, t rises by about 0.033 per frame, which takes about 30
            // frames.
            t += Time.deltaTime / Speed;
        }
    }

    /// <summary>
    /// Returns the local y to StartPosition.y at the same rate.
    /// </summary>
    public IEnumerator SlideOutY()
    {
        float posY = _rectTr.localPosition.y; // pulling only our Y value right here
        float t = 0; // setting our zero spot

        while (t < 1) // setting our 1 spot
        {
            float newY = Mathf.Lerp(posY, StartPosition.y, t); // cycling through the start position + how far we moved the time forward
            _rectTr.localPosition = new Vector3(_rectTr.localPosition.x, newY); // moving the GameObject through time
            yield return null;
            t += Time.deltaTime / Speed;
        }
    }
}
