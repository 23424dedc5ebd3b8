/*
 * Steps a picture through five sprites, each with its own sound object, one step per click.
 * OnMouseDown only increments counter, and Update applies ShowPage every frame, so the page shown
 * follows counter. Reaching 5 closes the sequence: the picture is hidden and reset to its first
 * sprite, counter returns to 0, and the character colliders come back on through ColliderOff.
 * izlaz is then shown and testESC hidden. After 0.3 seconds, InterS is called on AdMobTest1 and
 * the arrow is hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SlikaChanger : MonoBehaviour
{
    //da se promenu sprite renderer
    public GameObject slika;
    //da se promenu sprite
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public Sprite sprite4;
    public Sprite sprite5;
    
    //da se menja broj
    public int counter;
    //activate strelica
    public GameObject strelica;
    //sound1-5
    public GameObject sound1;
    public GameObject sound2;
    public GameObject sound3;
    public GameObject sound4;
    public GameObject sound5;
    public GameObject izlaz;
    //test za izlaz ovo
    public GameObject testESC;

    void Start()
    {
        slika.SetActive(false);
        //početk
        slika.GetComponent<SpriteRenderer>().sprite = sprite1;
        strelica.SetActive(false);
        sound1.SetActive(false);
        sound2.SetActive(false);
        sound3.SetActive(false);
        sound4.SetActive(false);
        sound5.SetActive(false);
    }

    
    void Update()
    {
      ShowPage();
    }
    private void OnMouseDown()
    {
       
        // Example: three clicks give counter 3, so ShowPage shows sprite4 and swaps sound3 for
        // sound4.
        counter += 1;
    }
    void ShowPage()
    {
        // Counter 0 matches no branch, so the picture keeps whatever sprite it has.
        if(counter == 1)
        {
            slika.GetComponent<SpriteRenderer>().sprite = sprite2;
            sound1.SetActive(false);
            sound2.SetActive(true);
        }
        if (counter == 2)
        {
            slika.GetComponent<SpriteRenderer>().sprite = sprite3;
            sound2.SetActive(false);
            sound3.SetActive(true);
        }
        if (counter == 3)
        {
            slika.GetComponent<SpriteRenderer>().sprite = sprite4;
            sound3.SetActive(false);
            sound4.SetActive(true);
        }
        if (counter == 4)
        {
            slika.GetComponent<SpriteRenderer>().sprite = sprite5;
            sound4.SetActive(false);
            sound5.SetActive(true);
        }
        if (counter == 5) //jedna više koliko ima
        {
            slika.SetActive(false);
            // The coroutine runs on this component and stops if its object is deactivated before
            // the 0.3 seconds pass.
            StartCoroutine(WaitForSecond());
            sound5.SetActive(false);
            counter = 0;
            slika.GetComponent<SpriteRenderer>().sprite = sprite1;
            GameObject.Find("Testing").GetComponent<ColliderOff>().UkljuciCol();
            izlaz.SetActive(true);
            testESC.SetActive(false);
            //vratiti slike na prvu
        }
    }
    public IEnumerator WaitForSecond()
    {
        yield return new WaitForSeconds(0.3f);
        Debug.Log("Counter je 5");
        GameObject.Find("AdMobControl").GetComponent<AdMobTest1>().InterS();
        strelica.SetActive(false);
    }
}
