/*
 * Each click toggles which of two GUISlide panels is shown: one slides in, the other slides out,
 * and the testSwapBack and "testSwap" sprites swap visibility. Half a second after each toggle,
 * the AdMobTest1 on AdMobControl gets InterR and then InterS.
 */
using UnityEngine;
using System.Collections;

public class TestSwap : MonoBehaviour
{
    public GameObject RightSlider;
    public GameObject LeftSlider;
	public GameObject testSwapBack;
    /// <summary>
    /// False at start, so the first click slides RightSlider in.
    /// </summary>
    public bool IsRightActive;

    void Start()
    {
		testSwapBack.GetComponent<SpriteRenderer> ().enabled = false;
    }

    void Update()
    {

    }

    void OnMouseDown()
    {
		
		Swap ();
    }

    void Swap()
    {
        if(!IsRightActive)
        {
            RightSlider.GetComponent<GUISlide>().StartSlidingIn();
            LeftSlider.GetComponent<GUISlide>().StartSlidingOut();
			testSwapBack.GetComponent<SpriteRenderer> ().enabled = true;
			// Found by name on each click, so an object named "testSwap" must be active in the
			// scene.
			GameObject.Find ("testSwap").GetComponent<SpriteRenderer> ().enabled = false;
            IsRightActive = true;
			StartCoroutine (WaitForSecond ());

        }
        else
        {
            LeftSlider.GetComponent<GUISlide>().StartSlidingIn();
            RightSlider.GetComponent<GUISlide>().StartSlidingOut();
			testSwapBack.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("testSwap").GetComponent<SpriteRenderer> ().enabled = true;
            IsRightActive = false;
			StartCoroutine (WaitForSecond ());

        }
    }

	IEnumerator WaitForSecond()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("AdMobControl").GetComponent<AdMobTest1> ().InterR();
		GameObject.Find ("AdMobControl").GetComponent<AdMobTest1> ().InterS();
		Debug.Log ("Radi");
	}
}
