using UnityEngine;

/// <summary>
/// Tapping a character opens its story: canvas, arrow and first sound on, exit off, and every
/// character collider disabled so no other story can open on top.
/// </summary>
public class CanvasOpener : MonoBehaviour


    // OVDE SE ZOVE COLLIDER OFF nema potrebe raditi tamo
{
    //ukljuciti canvas 
    public GameObject canvas;
    //ukljuciti strelicu
    public GameObject strelica;
    //ukljuciti sound
    public GameObject sound1;
    //iskljuciti izlaz
    public GameObject izlaz;
    //test za izlaz ovo
    public GameObject testESC;
    void Start()
    {
        // testESC starts hidden and is shown only while a story is open.
        testESC.SetActive(false);
    }

   
    void Update()
    {
        
    }
    private void OnMouseDown()
    {
        canvas.SetActive(true);
        strelica.SetActive(true);
        sound1.SetActive(true);
        //da se iskljuci izlaz
        izlaz.SetActive(false);
        //dodati testESC active
        testESC.SetActive(true);
        //iskljuciti testing ovde umesto u sprite
        GameObject.Find("Testing").GetComponent<ColliderOff>().IskljuciCol();

    }
}
