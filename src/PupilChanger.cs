/*
 * On a click, sets pupils and pupils1 to sprite1, pupilsD to sprite2 and pupilsL to sprite3. It
 * then slides changer and changer2 out through MoveTowards1 and sets usisivacU on the
 * ProgressControl of SliderCanvas before calling SveGotovo.
 */
using UnityEngine;

public class PupilChanger : MonoBehaviour {
    public GameObject pupils;
    public GameObject pupils1;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public GameObject changer;
    public GameObject changer2;
    public GameObject pupilsD;
    public GameObject pupilsL;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        pupils.GetComponent<SpriteRenderer>().sprite = sprite1;
        pupils1.GetComponent<SpriteRenderer>().sprite = sprite1;
        pupilsD.GetComponent<SpriteRenderer>().sprite = sprite2;
        pupilsL.GetComponent<SpriteRenderer>().sprite = sprite3;
        // MoveTowards1 moves localPosition from endP to target over about one second; each click
        // restarts the slide.
        changer.GetComponent<MoveTowards1>().StartSlidingOut();
        changer2.GetComponent<MoveTowards1>().StartSlidingOut();
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().usisivacU = true;
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();
    }
}
