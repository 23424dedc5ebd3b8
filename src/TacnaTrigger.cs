/*
 * Parents an object tagged "flaster" to this one when it enters the 3D trigger. One second later
 * this panel slides out, and flasterUradjen is set on SliderCanvas's ProgressControl before
 * SveGotovo runs.
 */
using UnityEngine;
using System.Collections;

public class TacnaTrigger : MonoBehaviour
{
    public bool isDestroyed;

    void Start()
    {
    }

    void Update()
    {

    }

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "flaster")
        {
            
            col.gameObject.transform.parent = transform;
            // With its box collider off, that collider cannot enter the trigger again and restart
            // the coroutine.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine(WaitForSecond());
        }

	} 

    IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(1.0f);
        GetComponent<GUISlide>().StartSlidingOut();
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().flasterUradjen = true;
		GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
    }

}
