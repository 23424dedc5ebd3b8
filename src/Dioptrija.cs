/*
 * Starts a lens scene when this object is clicked. It optionally shows socivaD, asks the
 * MoveTowards components on sociva, vidT and lenses to slide in, then turns off the colliders of
 * other named scene objects so they ignore clicks. IskljuciCol and UkljuciCol find those objects
 * by name with GameObject.Find, which sees only active objects, so each call acts on whatever is
 * active at that moment. Optional objects are checked for null; testSwap, testSwapBack, ZeniceObj
 * and, in IskljuciCol, Lenses are required.
 */
using UnityEngine;
using UnityEngine.Events;

public class Dioptrija : MonoBehaviour
{
    public GameObject sociva;
    public GameObject vidT;
    public GameObject lenses;
    /// <summary>
    /// False from Start until the first click, true afterward.
    /// </summary>
    public bool called;
    public GameObject socivaD;
    

    
    void Start()
    {
        called = false;
    }

   
    void Update()
    {
        
    }
    void OnMouseDown()
    {
        
        // The flag is set just before the check, so the slide-in block runs on every click.
        called = true;
        if(called)
        {
           //da se nadje mozda
            if(socivaD != null)
            {
                // socivaD is optional; when it is unassigned, only the three slide-ins run.
                socivaD.SetActive(true);
            }
            sociva.GetComponent<MoveTowards>().StartSlidingIn();
            vidT.GetComponent<MoveTowards>().StartSlidingIn();
            lenses.GetComponent<MoveTowards>().StartSlidingIn();
            
        }
        IskljuciCol();
    }
    public void IskljuciCol()
    {
        //case: skenere nema setti
        if (GameObject.Find("XrayItem") != null && GameObject.Find("XrayItem").GetComponent<BoxCollider2D>() != null)
        {
            // Both the object and its BoxCollider2D are checked, so a missing object, or one
            // without that component, is skipped.
            GameObject.Find("XrayItem").GetComponent<BoxCollider2D>().enabled = false;
        }
        if (GameObject.Find("Pipeta") != null && GameObject.Find("Pipeta").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Pipeta").GetComponent<BoxCollider2D>().enabled = false;
        }
        if (GameObject.Find("flaster") != null)
        {
            // flaster and stapici use a 3D BoxCollider and only the object is checked, so the
            // component must exist whenever the object does.
            GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = false;
        }
        if (GameObject.Find("Capsule") != null && GameObject.Find("Capsule").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = false;
        }
        if (GameObject.Find("stapici") != null)
        {
            GameObject.Find("stapici").GetComponent<BoxCollider>().enabled = false;
        }
        if (GameObject.Find("spric") != null && GameObject.Find("spric").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("spric").GetComponent<BoxCollider2D>().enabled = false;
        }
        if (GameObject.Find("pasta") != null && GameObject.Find("pasta").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("pasta").GetComponent<BoxCollider2D>().enabled = false;
        }
        // Unguarded: testSwap, testSwapBack and ZeniceObj must be active and carry a
        // BoxCollider2D, or this throws and the later steps are skipped.
        GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("testSwapBack").GetComponent<BoxCollider2D>().enabled = false;
        if (GameObject.Find("tuferi") != null)
        {
            GameObject.Find("tuferi").GetComponent<BoxCollider2D>().enabled = false;
        }
        GameObject.Find("ZeniceObj").GetComponent<BoxCollider2D>().enabled = false;
        //case: olovka
        GameObject.Find("Lenses").GetComponent<BoxCollider2D>().enabled = false;
    }
    /// <summary>
    /// Turns back on the same objects as IskljuciCol except Lenses, whose collider is left as it
    /// is; flaster is handled last here.
    /// </summary>
    public void UkljuciCol()
    {
        if (GameObject.Find("XrayItem") != null && GameObject.Find("XrayItem").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("XrayItem").GetComponent<BoxCollider2D>().enabled = true;
        }
        if (GameObject.Find("Pipeta") != null && GameObject.Find("Pipeta").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Pipeta").GetComponent<BoxCollider2D>().enabled = true;
        }
        if (GameObject.Find("Capsule") != null && GameObject.Find("Capsule").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("Capsule").GetComponent<BoxCollider2D>().enabled = true;
        }
        if (GameObject.Find("stapici") != null)
        {
            GameObject.Find("stapici").GetComponent<BoxCollider>().enabled = true;
        }
        if (GameObject.Find("spric") != null && GameObject.Find("spric").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("spric").GetComponent<BoxCollider2D>().enabled = true;
        }
        if (GameObject.Find("pasta") != null && GameObject.Find("pasta").GetComponent<BoxCollider2D>() != null)
        {
            GameObject.Find("pasta").GetComponent<BoxCollider2D>().enabled = true;
        }
        GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("testSwapBack").GetComponent<BoxCollider2D>().enabled = true;
        if (GameObject.Find("tuferi") != null)
        {
            GameObject.Find("tuferi").GetComponent<BoxCollider2D>().enabled = true;
        }
        GameObject.Find("ZeniceObj").GetComponent<BoxCollider2D>().enabled = true;
        if (GameObject.Find("flaster") != null)
        {
            GameObject.Find("flaster").GetComponent<BoxCollider>().enabled = true;
        }
    }
}
