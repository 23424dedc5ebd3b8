using UnityEngine;
using System.Collections;

public class RazerDestroyTest : MonoBehaviour {

    public GameObject long1;
    public GameObject short1;
    public GameObject medium1;

    public bool isDestroyed;
    public Renderer rend;
    public GameObject pointerR;
    public GameObject mouthN;
    public GameObject mouthX;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // Half alpha shows the hair is being cut before it disappears 0.5 s later; its collider goes
        // off so a hair counts only once.
        if (col.gameObject.tag == "razer")
        {
            GetComponent<BoxCollider2D>().enabled = false;
            SpriteRenderer spriterend = GetComponent<SpriteRenderer>();
            spriterend.color = new Color(spriterend.color.r, spriterend.color.g, spriterend.color.b, 0.5f);
            col.gameObject.GetComponent<razerFollowMouse>().DjuroDebil();
            StartCoroutine(WaitForSecond());
        }
    }
    public IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(0.5f);
        isDestroyed = true;
        // rend must be assigned in the inspector; Start does not set it.
        rend.enabled = false;
        pointerR.SetActive(false);
        // Swaps the mouth sprite once the razor has passed.
        mouthN.SetActive(true);
        mouthX.SetActive(false);
    }
}
