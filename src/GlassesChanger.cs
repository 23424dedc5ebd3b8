/*
 * On click, it swaps the frame's sprite to sprite1, slides the glasses out, then sets razerU on
 * the SliderCanvas ProgressControl before calling its SveGotovo.
 */
using UnityEngine;

public class GlassesChanger : MonoBehaviour
{
    public GameObject frame;
    public Sprite sprite1;
    public GameObject glasses;
    
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
    void OnMouseDown()
    {
        
        frame.GetComponent<SpriteRenderer>().sprite = sprite1;
        glasses.GetComponent<MoveTowards1>().StartSlidingOut();
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().razerU = true;
        GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().SveGotovo();

    }
}
