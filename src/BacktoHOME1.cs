/*
 * Resets a picture-viewing scene when Escape is pressed. Update polls the key every frame, and
 * BackTest does the whole reset in one frame. It shows izlaz, hides the twelve pictures and gives
 * each its first sprite back, then zeroes each arrow's SlikaChanger counter and hides the arrow.
 * It turns the character colliders back on through the ColliderOff component on the object named
 * Testing, and last hides a tagged sound object. The reset writes into SlikaChanger and
 * ColliderOff state, so those components must be present on the referenced objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class BacktoHOME1 : MonoBehaviour
{
    /// <summary>
    /// These are the pictures reset on Escape; slikaN is paired by number with strelicaN and with
    /// the Nth sprite field declared below.
    /// </summary>
    public GameObject slika1;
    public GameObject slika2;
    public GameObject slika3;
    public GameObject slika4;
    public GameObject slika5;
    public GameObject slika6;
    public GameObject slika7;
    public GameObject slika8;
    public GameObject slika9;
    public GameObject slika10;
    public GameObject slika11;
    public GameObject slika12;
    //strelica
    public GameObject strelica1;
    public GameObject strelica2;
    public GameObject strelica3;
    public GameObject strelica4;
    public GameObject strelica5;
    public GameObject strelica6;
    public GameObject strelica7;
    public GameObject strelica8;
    public GameObject strelica9;
    public GameObject strelica10;
    public GameObject strelica11;
    public GameObject strelica12;
    //izlaz
    public GameObject izlaz;
    //sprite1-12
    public Sprite spriteAstrounaut;
    public Sprite spriteFarmer;
    public Sprite spriteDoktor;
    public Sprite spriteMajstor;
    public Sprite spriteKlovn;
    public Sprite spriteMoler;
    public Sprite spriteMuzicar;
    public Sprite spritePolicajac;
    public Sprite spritePostar;
    public Sprite spriteUciteljica;
    public Sprite spriteVatrogasac;
    public Sprite spriteVojnik;
    void Start()
    {
    }

    void Update()
    {
       // GetKeyDown is true only on the frame the key goes down, so holding Escape runs the reset
       // once per press.
       BackTest();
    }
   public void BackTest()
    {
        // Every referenced field must be assigned and carry the component asked for; a missing one
        // throws at that step, and the steps after it are skipped for that press.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            izlaz.SetActive(true);
            //omoguciti izlaz sad
            //ugasiti slike
            slika1.SetActive(false);
            slika2.SetActive(false);
            slika3.SetActive(false);
            slika4.SetActive(false);
            slika5.SetActive(false);
            slika6.SetActive(false);
            slika7.SetActive(false);
            slika8.SetActive(false);
            slika9.SetActive(false);
            slika10.SetActive(false);
            slika11.SetActive(false);
            slika12.SetActive(false);
            //vratiti im prve slike
            slika1.GetComponent<SpriteRenderer>().sprite = spriteAstrounaut;
            slika2.GetComponent<SpriteRenderer>().sprite = spriteFarmer;
            slika3.GetComponent<SpriteRenderer>().sprite = spriteDoktor;
            slika4.GetComponent<SpriteRenderer>().sprite = spriteMajstor;
            slika5.GetComponent<SpriteRenderer>().sprite = spriteKlovn;
            slika6.GetComponent<SpriteRenderer>().sprite = spriteMoler;
            slika7.GetComponent<SpriteRenderer>().sprite = spriteMuzicar;
            slika8.GetComponent<SpriteRenderer>().sprite = spritePolicajac;
            slika9.GetComponent<SpriteRenderer>().sprite = spritePostar;
            slika10.GetComponent<SpriteRenderer>().sprite = spriteUciteljica;
            slika11.GetComponent<SpriteRenderer>().sprite = spriteVatrogasac;
            slika12.GetComponent<SpriteRenderer>().sprite = spriteVojnik;
            //vratiti strelice na 0
            strelica1.GetComponent<SlikaChanger>().counter = 0;
            strelica1.SetActive(false);
            strelica2.GetComponent<SlikaChanger>().counter = 0;
            strelica2.SetActive(false);
            strelica3.GetComponent<SlikaChanger>().counter = 0;
            strelica3.SetActive(false);
            strelica4.GetComponent<SlikaChanger>().counter = 0;
            strelica4.SetActive(false);
            strelica5.GetComponent<SlikaChanger>().counter = 0;
            strelica5.SetActive(false);
            strelica6.GetComponent<SlikaChanger>().counter = 0;
            strelica6.SetActive(false);
            strelica7.GetComponent<SlikaChanger>().counter = 0;
            strelica7.SetActive(false);
            strelica8.GetComponent<SlikaChanger>().counter = 0;
            strelica8.SetActive(false);
            strelica9.GetComponent<SlikaChanger>().counter = 0;
            strelica9.SetActive(false);
            strelica10.GetComponent<SlikaChanger>().counter = 0;
            strelica10.SetActive(false);
            strelica11.GetComponent<SlikaChanger>().counter = 0;
            strelica11.SetActive(false);
            strelica12.GetComponent<SlikaChanger>().counter = 0;
            strelica12.SetActive(false);
            //ukljuciti collidere i ugasiti soundove
            GameObject.Find("Testing").GetComponent<ColliderOff>().UkljuciCol();
            // FindGameObjectWithTag only sees active objects, so once the sounds are off a second
            // Escape skips this; it runs last, after the rest of the reset.
            if (GameObject.FindGameObjectWithTag("ZVUCI") != null)
            {
                // FindGameObjectWithTag returns a single object, so only one tagged sound object
                // is hidden per press.
                GameObject.FindGameObjectWithTag("ZVUCI").SetActive(false);
            }
        }
    }
}
