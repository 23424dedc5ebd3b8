/*
 * Waits until boy, test1, drama and fml all report destroyed through DestroyTestCS, then closes
 * the mini-game 1.5 s later. Closing hides the canvas, the laser and pointTest, shows the TestTube
 * sprite, calls UkljuciCanvas and UkljuciCol on the CanvasTrigger of ObjMiniGame, sets isClosed
 * and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class GOTOVOCS : MonoBehaviour {

    private bool test1;
    private bool test2;
    private bool test3;
    private bool test4;
    public Canvas miniGameCanvas;
    public bool isClosed;
    public GameObject pointTest;
    public GameObject laser;


	// Update is called once per frame
	void Update () {
        // All four objects are looked up by name every frame, so each must be present and active
        // or the call throws.
        test1 = GameObject.Find("boy").GetComponent<DestroyTestCS>().GetIsDestroyed();
        test2 = GameObject.Find("test1").GetComponent<DestroyTestCS>().GetIsDestroyed();
        test3 = GameObject.Find("drama").GetComponent<DestroyTestCS>().GetIsDestroyed();
        test4 = GameObject.Find("fml").GetComponent<DestroyTestCS>().GetIsDestroyed();
        if (test1 == true && test2 == true && test3 == true && test4 == true)
        {
            StartCoroutine(WaitAndClose(1.5f));
        }
	}

    IEnumerator WaitAndClose(float time)
    {
        yield return new WaitForSeconds(time);
        miniGameCanvas.enabled = false;
        laser.SetActive(false);
        GameObject.Find("TestTube").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("ObjMiniGame").GetComponent<CanvasTrigger>().UkljuciCanvas();
        GameObject.Find("ObjMiniGame").GetComponent<CanvasTrigger>().UkljuciCol();
        pointTest.SetActive(false);
        isClosed = true;

        Destroy(this.gameObject);
    }


    /// <summary>
    /// Returns isClosed, which this class sets to true only in WaitAndClose.
    /// </summary>
    public bool GetIsClosed()
    {
        return isClosed;
    }
}
