/*
 * Swings the object's local position back and forth between two fixed points every frame.
 */
using UnityEngine;

public class rukamovemen : MonoBehaviour
{
    private Vector3 pos1 = new Vector3(-2.83f, 0.22f, 15f);
    private Vector3 pos2 = new Vector3(-2.58f, 0.54f, 15f);
    public float speed = 2.5f;
    


    void Update()
    {
        transform.localPosition = Vector3.Lerp(pos1, pos2, Mathf.PingPong(Time.time * speed, 1.0f));

        
    }
}
