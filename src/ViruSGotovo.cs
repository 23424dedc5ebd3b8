/*
 * Polls four VirusDestroy objects each frame. When all four report destroyed, it waits 1.5
 * seconds, hides the mini-game canvas, shows TestTube, re-enables ObjMiniGame2's canvas and
 * collider, hides pointTest and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class ViruSGotovo : MonoBehaviour
{
    public Canvas miniGameCanvas;
    private bool test1;
    private bool test2;
    private bool test3;
    private bool test4;
    public bool isClosed;
	public GameObject pointTest;

    void Start()
    {
    }

    void Update()
    {
		// Each object is looked up by name every frame, so all four must stay active for Find to
		// locate them.
		test1 = GameObject.Find("boy2").GetComponent<VirusDestroy>().GetIsDestroyed(); 
		test2 = GameObject.Find("test2").GetComponent<VirusDestroy>().GetIsDestroyed();
		test3 = GameObject.Find("drama2").GetComponent<VirusDestroy>().GetIsDestroyed();
		test4 = GameObject.Find("fml2").GetComponent<VirusDestroy>().GetIsDestroyed();
		if (test1 == true && test2 == true && test3 == true && test4 == true)
		{
			StartCoroutine(WaitAndClose(1.5f));
		}
    }
    


    IEnumerator WaitAndClose(float time)
    {
        yield return new WaitForSeconds(time);
        miniGameCanvas.enabled = false;
		GameObject.Find ("TestTube").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("ObjMiniGame2").GetComponent<CanvasTrigger> ().UkljuciCanvas ();
		GameObject.Find ("ObjMiniGame2").GetComponent<CanvasTrigger> ().UkljuciCol ();
		pointTest.SetActive (false);
		isClosed = true;
        Destroy(gameObject);
    }

	public bool GetIsClosed()
	{
		return isClosed;
	}

}
