/*
 * Polls four RadiMajkuTi objects every frame. Once all four report destroyed, it waits 1.5
 * seconds, hides the mini-game canvas, restores the cleaner and vacuum objects, re-enables
 * ObjMiniGame2's collider and then destroys itself.
 */
using UnityEngine;
using System.Collections;

public class ToyzGotovo : MonoBehaviour
{
	private bool test5;
	private bool test6;
	private bool test7;
	private bool test8;
	public Canvas miniGameCanvas2;
	public GameObject toyz;
	public GameObject cleaner;
	public bool isClosed2;
	public bool didClose;
	public GameObject uSound;
	public GameObject vacuumD;

	void Update()
	{
		test5 = GameObject.Find("kanta2").GetComponent<RadiMajkuTi>().GetIsDestroyed();
		test6 = GameObject.Find("lego2").GetComponent<RadiMajkuTi>().GetIsDestroyed();
		test7 = GameObject.Find("duck2").GetComponent<RadiMajkuTi>().GetIsDestroyed();
		test8 = GameObject.Find("pegla2").GetComponent<RadiMajkuTi>().GetIsDestroyed();
		if (test5 == true && test6 == true && test7 == true && test8 == true && !didClose)
		{
			// Set before the coroutine starts, so later frames during the 1.5 second wait do not
			// start it again.
			didClose = true;
			StartCoroutine(WaitAndClose(1.5f));
		}
	}
    
    IEnumerator WaitAndClose(float time)
    {
        yield return new WaitForSeconds(time);
        miniGameCanvas2.enabled = false;
		cleaner.GetComponent<SpriteRenderer> ().enabled = false;
		cleaner.SetActive (true);
		vacuumD.SetActive (false);
		GameObject.Find("vacuumcleaner").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("ObjMiniGame2").GetComponent<CanvasTrigger> ().UkljuciCol ();
		uSound.SetActive (false);

        // Destroying this object also ends the per-frame polling.
        Destroy(gameObject);
    }

	public bool GetIsClosed()
	{
		return isClosed2;
	}

}
