/*
 * When a collider tagged "kap" touches this sprite, it fades out in steps and shows kap and a
 * sound object. Alpha goes to 0.7 at once, 0.5 after 0.5 s, and 0.2 after 1 s. At that last step
 * pointer, boja1, pSound and kap are hidden.
 */
using UnityEngine;
using System.Collections;

public class BubDestroyCS : MonoBehaviour {

  public GameObject boja1, pointer, pSound, kap;

	// Use this for initialization
	void Start () {
    SpriteRenderer curRend = GetComponent<SpriteRenderer>();
    // Color is a struct returned by value, so a whole new Color with only alpha changed has to be
    // assigned back to the renderer.
    curRend.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, 1.0f);
    
    pSound.SetActive (false);
    kap.SetActive (false);
  }
  
  // Update is called once per frame
  void Update () {
    
  }
  
  void OnTriggerEnter2D(Collider2D col)
  {
    if (col.gameObject.tag == "kap") 
    {
      
      SpriteRenderer curRend = GetComponent<SpriteRenderer>();
      curRend.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, 0.7f);
      pSound.SetActive (true);
      kap.SetActive (true);
      // Each entry starts a new pair of timers, so a second touch within a second lets the earlier
      // timers still apply their alpha and hiding.
      StartCoroutine(WaitForSeconds1(0.5f));
      StartCoroutine(WaitForSeconds2(1.0f));
    }
  }
  
  public IEnumerator WaitForSeconds1(float time)
  {
    yield return new WaitForSeconds(time);
    
    SpriteRenderer curRend = GetComponent<SpriteRenderer>();
    curRend.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, 0.5f);
  }

  public IEnumerator WaitForSeconds2(float time)
  {
    yield return new WaitForSeconds(time);
    
    SpriteRenderer curRend = GetComponent<SpriteRenderer>();
    curRend.color = new Color(curRend.color.r, curRend.color.g, curRend.color.b, 0.2f);
    pointer.SetActive (false);
    boja1.SetActive (false);
    pSound.SetActive (false);
    kap.SetActive (false);
  }
}
