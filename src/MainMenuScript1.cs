/*
 * Blinks this menu button and, when it is clicked, shows a loading overlay with six cycling dots
 * and loads the next scene in build order 1.9 s later. AnimPlay runs from 2 s after Start and then
 * every second, swapping the sprite to sprite5 for 0.2 s and back to sprite1.
 */
using UnityEngine;
using System.Collections;

public class MainMenuScript1 : MonoBehaviour {

    public Sprite sprite1;
    public Sprite sprite5;
    public GameObject buttonS;
    public GameObject loadC;
    public GameObject dot1;
    public GameObject dot2;
    public GameObject dot3;
    public GameObject dot4;
    public GameObject dot5;
    public GameObject dot6;

    void Start()
    {
        InvokeRepeating("AnimPlay", 2f, 1f);
        buttonS.SetActive(false);
        loadC.SetActive(false);
        dot1.SetActive(false);
        dot2.SetActive(false);
        dot3.SetActive(false);
        dot4.SetActive(false);
        dot5.SetActive(false);
        dot6.SetActive(false);
    }

    void OnMouseDown()
    {
        buttonS.SetActive(true);
        loadC.SetActive(true);
        // The first dot cycle starts at 0.5 s. By the load at 1.9 s, dots have lit at 0.5, 0.8,
        // 1.1, 1.4, 1.6 and 1.8 s, so all six are showing.
        InvokeRepeating("DotRepeat", 0.5f, 3f);
        StartCoroutine(WaitForSecond6());  
    }

    IEnumerator WaitForSecond6()
    {
      yield return new WaitForSeconds(1.9f);
      Application.LoadLevel(Application.loadedLevel + 1);
     }

    /// <summary>
    /// Invoked by name from InvokeRepeating, as is DotRepeat.
    /// </summary>
    void AnimPlay()
    {
       StartCoroutine(WaitForSecondz());
    }

    /// <summary>
    /// Needs a SpriteRenderer on this object; GetComponent runs on each swap.
    /// </summary>
    IEnumerator WaitForSecondz()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = sprite5;
        yield return new WaitForSeconds(0.2f);
        gameObject.GetComponent<SpriteRenderer>().sprite = sprite1;
    }
    void DotRepeat()
    {
        StartCoroutine(WaitForSecond2());
    }

    /// <summary>
    /// One cycle lasts 1.9 s, with gaps shortening from 0.3 to 0.2 s. With repeats every 3 s, the
    /// dots stay dark for 1.1 s between cycles.
    /// </summary>
    public IEnumerator WaitForSecond2()
    {
        dot1.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        dot2.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        dot3.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        dot4.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        dot5.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        dot6.SetActive(true);
        yield return new WaitForSeconds(0.6f);
        dot1.SetActive(false);
        dot2.SetActive(false);
        dot3.SetActive(false);
        dot4.SetActive(false);
        dot5.SetActive(false);
        dot6.SetActive(false);
    }    
}
