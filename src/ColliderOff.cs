/*
 * Turns the BoxCollider2D on twelve character objects off or on as a group. IskljuciCol turns them
 * off and UkljuciCol turns them back on. CanvasOpener calls the first when a picture opens, and
 * BacktoHOME1 and SlikaChanger call the second when it closes, reaching this component on the
 * object named Testing. With the colliders off, the characters receive no mouse clicks.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColliderOff : MonoBehaviour
{
    /// <summary>
    /// Each of these must be assigned and have a BoxCollider2D, or the toggle throws at that object
    /// and the ones after it keep their old state.
    /// </summary>
    public GameObject astronaut;
    public GameObject farmer;
    public GameObject sestra;
    public GameObject klovn;
    public GameObject majstor;
    public GameObject moler;
    public GameObject muzicar;
    public GameObject policajac;
    public GameObject postar;
    public GameObject uciteljica;
    public GameObject vatrogasac;
    public GameObject vojnik;



    void Start()
    {
        
    }

    
    void Update()
    {
       
    }
    public void IskljuciCol() //sprites
    {
        astronaut.GetComponent<BoxCollider2D>().enabled = false;
        farmer.GetComponent<BoxCollider2D>().enabled = false;
        sestra.GetComponent<BoxCollider2D>().enabled = false;
        klovn.GetComponent<BoxCollider2D>().enabled = false;
        majstor.GetComponent<BoxCollider2D>().enabled = false;
        moler.GetComponent<BoxCollider2D>().enabled = false;
        muzicar.GetComponent<BoxCollider2D>().enabled = false;
        policajac.GetComponent<BoxCollider2D>().enabled = false;
        postar.GetComponent<BoxCollider2D>().enabled = false;
        uciteljica.GetComponent<BoxCollider2D>().enabled = false;
        vatrogasac.GetComponent<BoxCollider2D>().enabled = false;
        vojnik.GetComponent<BoxCollider2D>().enabled = false;


    }
    /// <summary>
    /// Touches the same twelve objects as IskljuciCol, in the same order.
    /// </summary>
    public void UkljuciCol()
    {
        astronaut.GetComponent<BoxCollider2D>().enabled = true;
        farmer.GetComponent<BoxCollider2D>().enabled = true;
        sestra.GetComponent<BoxCollider2D>().enabled = true;
        klovn.GetComponent<BoxCollider2D>().enabled = true;
        majstor.GetComponent<BoxCollider2D>().enabled = true;
        moler.GetComponent<BoxCollider2D>().enabled = true;
        muzicar.GetComponent<BoxCollider2D>().enabled = true;
        policajac.GetComponent<BoxCollider2D>().enabled = true;
        postar.GetComponent<BoxCollider2D>().enabled = true;
        uciteljica.GetComponent<BoxCollider2D>().enabled = true;
        vatrogasac.GetComponent<BoxCollider2D>().enabled = true;
        vojnik.GetComponent<BoxCollider2D>().enabled = true;
    }
}
