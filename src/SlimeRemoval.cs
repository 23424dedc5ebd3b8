/*
 * A slime patch that fades out when an object tagged stapic enters its 3D trigger. On contact it
 * switches off its collider so it fires only once, sets the alpha to 0.7, shows sSound, hides
 * pointerS and notifies the stick. Three coroutines then set the alpha to 0.5 at 0.5 s and to 0.2
 * at 1 s, and at 1.5 s they hide the sprite and set isDestroyed. GetISDestroyed exposes that flag.
 */
using UnityEngine;
using System.Collections;

public class SlimeRemoval : MonoBehaviour
{
    public bool isDestroyed;
    public Renderer rend;
    public GameObject sSound;
    public GameObject pointerS;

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
    /// 3D trigger callback, so the colliders involved must be 3D, with a Rigidbody on one side.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "stapic")
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            SpriteRenderer spriterend = GetComponent<SpriteRenderer>();
            spriterend.color = new Color(spriterend.color.r, spriterend.color.g, spriterend.color.b, 0.7f);
            sSound.SetActive(true);
            pointerS.SetActive(false);
            StartCoroutine(WaitForSecond(0.5f));
            // All three delays count from the moment of contact rather than following one another.
            StartCoroutine(WaitForSecond3(1f));
            StartCoroutine(WaitForSecond1(1.5f));
            col.gameObject.GetComponent<stapicFollowMouse>().DjuroDebil();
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
