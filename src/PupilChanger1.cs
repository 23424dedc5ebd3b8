/*
 * On a click, sets pupils and pupils1 to sprite1, pupilsMaleD to sprite2 and pupilsMaleL to
 * sprite3. It then slides changer and changer2 out through MoveTowards1 and reports to the
 * ProgressControl on SliderCanvas.
 */
using UnityEngine;

public class PupilChanger1 : MonoBehaviour
{
    public GameObject pupils;
    public GameObject pupils1;
    public GameObject pupilsMaleD;
    public GameObject pupilsMaleL;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public GameObject changer;
    public GameObject changer2;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        pupils.GetComponent<SpriteRenderer>().sprite = sprite1;
        pupils1.GetComponent<SpriteRenderer>().sprite = sprite1;
        pupilsMaleD.GetComponent<SpriteRenderer>().sprite = sprite2;
        pupilsMaleL.GetComponent<SpriteRenderer>().sprite = sprite3;
        changer.GetComponent<MoveTowards1>().StartSlidingOut();
        changer2.GetComponent<MoveTowards1>().StartSlidingOut();
        // The flag is set first, so SveGotovo runs with usisivacU already true; repeated clicks
        // set the flag and call SveGotovo again.
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().usisivacU = true;
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
    }
}
