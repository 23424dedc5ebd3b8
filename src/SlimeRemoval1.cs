/*
 * A slime patch removed by an object tagged tissue. It behaves like the stick-cleaned patch,
 * fading to 0.7, 0.5 and 0.2 alpha before hiding at 1.5 s and setting isDestroyed. On contact it
 * also switches off zenica's 2D collider and tells the tissue's TuferFollow about the wipe.
 */
using UnityEngine;
using System.Collections;

public class SlimeRemoval1 : MonoBehaviour {

    public bool isDestroyed;
    public Renderer rend;
    public GameObject sSound;
    public GameObject pointerS;
    public GameObject zenica;

    // Use this for initialization
    void Start()
    {
        SpriteRenderer spriterend = GetComponent<SpriteRenderer>();
        // Resets the alpha to fully opaque so the patch starts visible.
        spriterend.color = new Color(spriterend.color.r, spriterend.color.g, spriterend.color.b, 1f);
        sSound.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// 3D trigger callback, so the patch and the tissue need 3D colliders, with a Rigidbody on one
    /// side.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "tissue")
        {
            // Switched off at once so one wipe counts only once for this patch.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            SpriteRenderer spriterend = GetComponent<SpriteRenderer>();
            spriterend.color = new Color(spriterend.color.r, spriterend.color.g, spriterend.color.b, 0.7f);
            sSound.SetActive(true);
            pointerS.SetActive(false);
            // Switched off on contact; nothing in this class turns it back on.
            zenica.GetComponent<BoxCollider2D>().enabled = false;
            StartCoroutine(WaitForSecond(0.5f));
            StartCoroutine(WaitForSecond3(1f));
            // All three delays count from the moment of contact rather than following one another.
            StartCoroutine(WaitForSecond1(1.5f));
            // Notifies the tissue, which counts its wipes.
            col.gameObject.GetComponent<TuferFollow>().DjuroDebil();
        }

    }

    public IEnumerator WaitForSecond(float time)
    {
        yield return new WaitForSeconds(time);
        SpriteRenderer spriterend = GetComponent<SpriteRenderer>();
        spriterend.color = new Color(spriterend.color.r, spriterend.color.g, spriterend.color.b, 0.5f);
        // sSound is shown only for the first 0.5 s.
        sSound.SetActive(false);
    }
    public IEnumerator WaitForSecond3(float time)
    {
        yield return new WaitForSeconds(time);
        SpriteRenderer spriterend = GetComponent<SpriteRenderer>();
        spriterend.color = new Color(spriterend.color.r, spriterend.color.g, spriterend.color.b, 0.2f);
        sSound.SetActive(false);
    }

    public IEnumerator WaitForSecond1(float time)
    {
        yield return new WaitForSeconds(time);
        isDestroyed = true;
        // Disables both the assigned renderer and this object's SpriteRenderer.
        rend.enabled = false;
        this.GetComponent<SpriteRenderer>().enabled = false;
    }

    public IEnumerator WaitForSecond2()
    {
        yield return new WaitForSeconds(1.2f);
        gameObject.SetActive(false);
    }
    public bool GetISDestroyed()
    {
        return isDestroyed;
    }
}
