/*
 * Plays a tear sequence when an object tagged kap enters this 2D trigger: kap appears and slides
 * in, drama1 hides, and four coroutines run side by side. All their delays count from the same
 * entry. tear1 shows at 0.5 s, gives way to tear2 at 0.6 s and to tear3 at 0.7 s, and maramicaP
 * appears at 1.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TearAppear : MonoBehaviour {
    public GameObject tear1;
    public GameObject tear2;
    public GameObject tear3;
    public GameObject kap;
    public bool snapped;
    public GameObject pSound;
    public GameObject tearP;
    public GameObject tearP1;
    public GameObject drama1;
    public GameObject maramicaP;
    // Use this for initialization
    void Start () {
        // Everything the sequence reveals starts hidden.
        tear1.SetActive(false);
        tear2.SetActive(false);
        tear3.SetActive(false);
        kap.SetActive(false);
        pSound.SetActive(false);
        tearP.SetActive(false);
        tearP1.SetActive(false);
        maramicaP.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "kap")
        {
            snapped = true;

            if (snapped == true)
            {
                kap.SetActive(true);
                kap.GetComponent<MoveTowards1>().StartSlidingIn();
                drama1.SetActive(false);
                // The coroutines start together rather than one after another, so tear1 is visible
                // for only about 0.1 s. A second kap entry starts another full set that overlaps
                // the first.
                StartCoroutine(WaitForSecond());
                StartCoroutine(WaitForSecond1());
                StartCoroutine(WaitForSecond2());
                StartCoroutine(WaitForSecond3());
            }

        }
    }

    public IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(0.5f);
        tear1.SetActive(true);
        pSound.SetActive(true);
    }

    public IEnumerator WaitForSecond1()
    {
        yield return new WaitForSeconds(0.6f);
        tear1.SetActive(false);
        tear2.SetActive(true);
        // Hiding kap at 0.6 s stops its MoveTowards1 coroutine, because Unity ends coroutines on
        // deactivated objects. That happens before the roughly one-second slide completes.
        kap.SetActive(false);
    }
    public IEnumerator WaitForSecond2()
    {
        yield return new WaitForSeconds(0.7f);
        tear2.SetActive(false);
        tear3.SetActive(true);
        tearP.SetActive(true);
        tearP1.SetActive(true);
    }

    public IEnumerator WaitForSecond3()
    {
        yield return new WaitForSeconds(1.5f);
        maramicaP.SetActive(true);
    }
}
