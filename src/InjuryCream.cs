/*
 * When a collider tagged krema enters this object's 2D trigger, shows the cream and a pointer,
 * then activates maramica three seconds later.
 */
using UnityEngine;
using System.Collections;

public class InjuryCream : MonoBehaviour {

    public GameObject krema;
    public GameObject maramica;
    public GameObject pointer;
	// Use this for initialization
	void Start () {
        krema.SetActive(false);
        pointer.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "krema")
        {
            krema.SetActive(true);
            pointer.SetActive(true);
            // Each matching entry starts its own timer, so several entries activate maramica
            // several times, which leaves it active either way.
            StartCoroutine(WaitForSecond(3.0f));
        }
    }

    IEnumerator WaitForSecond( float time )
    {
        yield return new WaitForSeconds(time);
        maramica.SetActive(true);
    }
}
