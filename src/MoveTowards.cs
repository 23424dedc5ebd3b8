using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This slides an object between target and endP in world space.
/// </summary>
public class MoveTowards : MonoBehaviour {

    public Vector3 target; // target you wanna go to
    public Vector3 endP;  // end point

    public float Speed;

    public bool dramaT = false;

    /// <summary>
    /// In goes from target to endP and out goes from endP to target. Starting one stops the other,
    /// so only one coroutine writes the position.
    /// </summary>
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
                // t is the elapsed seconds, so a slide takes one second and is halfway at 0.5 s.
                // Lerp clamps t at 1, so afterwards the object holds at endP.
                transform.position = Vector3.Lerp(target, endP, timeSinceStarted); // imp LERP


                // If the panel has reached the desired final position
                // let's indicate that nothing
                // is sliding this panel any longer:



                if (transform.position == endP)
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
                // This is the same one-second timing in reverse; from 1 s on the position stays at
                // target.
                transform.position = Vector3.Lerp(endP, target, timeSinceStarted); // imp LERP


                // If the panel has reached the desired final position
                // let's indicate that nothing
                // is sliding this panel any longer:



                if (transform.position == target)
                {
                    dramaT = false;

                    yield break;
                }



            }

            yield return null;

        }


    }



}
