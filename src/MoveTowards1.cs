using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This is the same slide as MoveTowards but in local space, so the path moves with the parent.
/// </summary>
public class MoveTowards1 : MonoBehaviour {

    public Vector3 target; // target you wanna go to
    public Vector3 endP;  // end point

    public float Speed;

    public bool dramaT = false;

    public void StartSlidingIn()
    {
        StopCoroutine("MoveFunction1");
        StartCoroutine("MoveFunction");
    }

    public void StartSlidingOut()
    {
        StopCoroutine("MoveFunction");
        StartCoroutine("MoveFunction1");
    }

    IEnumerator MoveFunction()
    {

        // Here is some working timer

        float timeSinceStarted = 0f;

        while (dramaT = true)
        {
            {
                // .Let's start sliding this panel...
                timeSinceStarted += Time.deltaTime;
                // t is the elapsed seconds, so the slide takes one second and is halfway at 0.5 s.
                // Lerp clamps past 1, leaving the object exactly at endP.
                transform.localPosition = Vector3.Lerp(target, endP, timeSinceStarted); // imp LERP


                // If the panel has reached the desired final position
                // let's indicate that nothing
                // is sliding this panel any longer:



                if (transform.localPosition == endP)
                {
                    dramaT = true;

                    yield break;
                }
            }

            yield return null;

        }


    }

    IEnumerator MoveFunction1()
    {

        // Here is some working timer

        float timeSinceStarted = 0f;

        while (dramaT = true)
        {
            {
                // .Let's start sliding this panel...
                timeSinceStarted += Time.deltaTime;
                // This is the reverse slide on the same one-second clock; it ends when target is
                // reached.
                transform.localPosition = Vector3.Lerp(endP, target, timeSinceStarted); // imp LERP


                // If the panel has reached the desired final position
                // let's indicate that nothing
                // is sliding this panel any longer:



                if (transform.localPosition == target)
                {
                    dramaT = false;

                    yield break;
                }



            }

            yield return null;

        }


    }



}
