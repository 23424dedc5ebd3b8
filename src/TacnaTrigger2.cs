/*
 * Parents an object tagged "stapic" that enters this 3D trigger and swaps mouthX for mouthN. A
 * second later the panel slides out, stapicU is set on SliderCanvas's ProgressControl, and
 * SveGotovo runs.
 */
using UnityEngine;
using System.Collections;

public class TacnaTrigger2 : MonoBehaviour
{
	public GameObject mouthN;
	public GameObject mouthX;

    void Start()
    {
    }

    void Update()
    {

    }

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "stapic")
		{
			
			col.gameObject.transform.parent = transform;
			mouthN.SetActive (true);
			mouthX.SetActive (false);
			StartCoroutine(WaitForSecond());
		}

	} 

	IEnumerator WaitForSecond()
	{
		yield return new WaitForSeconds(1.0f);
		GetComponent<GUISlide>().StartSlidingOut();
		GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().stapicU = true;
		GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
	}

}
