/*
 * Clicking this object tells the MoveTowards1 component on glasses to start sliding in.
 */
using UnityEngine;

public class GlassesAppear : MonoBehaviour
{
    public GameObject glasses;
    
    
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
    void OnMouseDown()
    {
        glasses.GetComponent<MoveTowards1>().StartSlidingIn();

    }
}
