/*
 * The butterfly loops through three points in local space at 2 units per second: to leptir2, then
 * leptir3, then back to leptir1. Each leg shows its own sprite. After reaching leptir1 it hides
 * for one second and starts again. The loop is driven by trenutnaPozicija, which Update reads
 * every frame and HideAndRestart resets.
 */
using UnityEngine;
using System.Collections;

public class ButterflyMoveTest : MonoBehaviour {

  /// <summary>
  /// The state bezPozicije matches no branch in Update, so the butterfly stays still while
  /// HideAndRestart waits.
  /// </summary>
  public enum PozicijaLeptira {prvaPozicija, drugaPozicija, trecaPozicija, bezPozicije};

  public bool isCatched;
  public bool run;
  public bool dramaM;

  public Vector2 leptir1, leptir2, leptir3;

  public PozicijaLeptira trenutnaPozicija;

  public SpriteRenderer rend;
  /// <summary>
  /// The array needs three sprites, indexed 0 to 2, one for each leg.
  /// </summary>
  public Sprite[] leptiri = new Sprite[3];


  // Use this for initialization
  void Start () {
    isCatched = false;
    run = true;
    // The first leg heads for leptir2 from wherever the object was placed, not necessarily from
    // leptir1.
    trenutnaPozicija = PozicijaLeptira.prvaPozicija;
    rend = GetComponent<SpriteRenderer> ();
  }
  
  // Update is called once per frame
  void Update () {
    // These are separate ifs, not else-ifs. On the frame a point is reached, the next block also
    // runs and moves up to 2 × deltaTime toward the following point.
    if (trenutnaPozicija == PozicijaLeptira.prvaPozicija)
    {
      rend.sprite = leptiri [0];
      transform.localPosition = Vector2.MoveTowards(transform.localPosition, leptir2, 2 * Time.deltaTime);
      // The 0.02 threshold snaps the butterfly exactly onto the point so the next leg starts from
      // it.
      if (Vector2.Distance(transform.localPosition, leptir2) < 0.02f)
      {
        transform.localPosition = leptir2;
        trenutnaPozicija = PozicijaLeptira.drugaPozicija;
      }

    }
    if (trenutnaPozicija == PozicijaLeptira.drugaPozicija)
    {
      rend.sprite = leptiri [1];
      transform.localPosition = Vector2.MoveTowards(transform.localPosition, leptir3, 2 * Time.deltaTime);
      if (Vector2.Distance(transform.localPosition, leptir3) < 0.02f)
      {
        transform.localPosition = leptir3;
        trenutnaPozicija = PozicijaLeptira.trecaPozicija;
      }
    }
    if(trenutnaPozicija == PozicijaLeptira.trecaPozicija)
    {
      rend.sprite = leptiri [2];
      transform.localPosition = Vector2.MoveTowards(transform.localPosition, leptir1, 2 * Time.deltaTime);
      if (Vector2.Distance(transform.localPosition, leptir1) < 0.02f)
      {        
        transform.localPosition = leptir1;
        // The state changes before the coroutine starts, so no branch matches on the next frames
        // and only one HideAndRestart runs per loop.
        trenutnaPozicija = PozicijaLeptira.bezPozicije;
          StartCoroutine (HideAndRestart ());
      }
    }

  }
  /// <summary>
  /// Being caught removes the butterfly for good; with the object gone, the loop and a pending
  /// HideAndRestart stop.
  /// </summary>
  void OnTriggerEnter2D (Collider2D col)
  {
    if (col.gameObject.tag == "mrezica") {
      isCatched = true;
      Destroy (gameObject);
    }
  }
  IEnumerator HideAndRestart()
  {
    // Only the renderer is turned off; the object stays active, so the coroutine keeps running.
    rend.enabled = false;
    yield return new WaitForSeconds (1.0f);
    trenutnaPozicija = PozicijaLeptira.prvaPozicija;
    rend.enabled = true;
  }
}
