/*
 * A collider tagged igla entering this object starts a timed sequence. The object's own sprite
 * drops from alpha 1 to 0.7 at once, then to 0.5, 0.3 and 0.1 at 1, 1.5 and 2 seconds. At those
 * same moments the sprite of the object named spric steps through sprite2, sprite3 and sprite4. At
 * 2 seconds spSound stops, pointer and boja1 hide and mouthX is swapped for mouthN.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZitRemoval : MonoBehaviour
{
  public GameObject boja1;
    public Sprite sprite2;
    public Sprite sprite3;
    public Sprite sprite4;
    public GameObject spSound;
  public GameObject pointer;

  public GameObject mouthN;
  public GameObject mouthX;
    void Start()
    {
        // Only alpha is reset; the red, green and blue values set in the editor are kept.
        SpriteRenderer sRend = GetComponent<SpriteRenderer>();
        sRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, 1f);
        spSound.SetActive(false);
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "igla")
        {
            // Disabling its own collider first means later igla contacts cannot restart the
            // sequence.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("spric").GetComponent<spricFollow>().DjuroDebil();
            SpriteRenderer sRend = GetComponent<SpriteRenderer>();
            sRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, 0.7f);
            spSound.SetActive(true);
            // All three coroutines start together, so each delay counts from this moment rather
            // than from the previous step.
            StartCoroutine(WaitForSeconds1());
            StartCoroutine(WaitForSeconds2());
            StartCoroutine(WaitForSeconds3());
        }
    }


  public IEnumerator WaitForSeconds1()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("spric").GetComponent<SpriteRenderer>().sprite = sprite2;
        SpriteRenderer sRend = GetComponent<SpriteRenderer>();
        sRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, 0.5f);
    }

    IEnumerator WaitForSeconds2()
    {
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("spric").GetComponent<SpriteRenderer>().sprite = sprite3;
        SpriteRenderer sRend = GetComponent<SpriteRenderer>();
        sRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, 0.3f);
    }

    IEnumerator WaitForSeconds3()
    {
        yield return new WaitForSeconds(2f);
        GameObject.Find("spric").GetComponent<SpriteRenderer>().sprite = sprite4;
        SpriteRenderer sRend = GetComponent<SpriteRenderer>();
        sRend.color = new Color(sRend.color.r, sRend.color.g, sRend.color.b, 0.1f);
        spSound.SetActive(false);
    pointer.SetActive(false);
    boja1.SetActive(false);
    mouthN.SetActive(true);
    mouthX.SetActive(false);
    }
}
