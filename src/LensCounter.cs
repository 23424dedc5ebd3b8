/*
 * Each frame, it shows sprite1 to sprite4 on this object's SpriteRenderer when counter is 1 to 4;
 * any other value, such as 0 or 5, leaves the current sprite unchanged.
 */
using UnityEngine;

public class LensCounter : MonoBehaviour
{
    /// <summary>
    /// Nothing in this class changes counter; it is public.
    /// </summary>
    public int counter;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public Sprite sprite4;


    void Start()
    {
        
    }

    
    void Update()
    {
        VratiSpriteove();
    }
    void VratiSpriteove()
    {
        if(counter == 1)
        {
            this.GetComponent<SpriteRenderer>().sprite = sprite1;
        }
        if (counter == 2)
        {
            this.GetComponent<SpriteRenderer>().sprite = sprite2;
        }
        if (counter == 3)
        {
            this.GetComponent<SpriteRenderer>().sprite = sprite3;
        }
        if (counter == 4)
        {
           
            this.GetComponent<SpriteRenderer>().sprite = sprite4;
        }
    }
}
