/*
 * On a 3D trigger entry, hides this object's renderer, moves newSprite to this object's position
 * and shows its renderer.
 */
using UnityEngine;

public class SpriteChanger : MonoBehaviour {

	public GameObject newSprite;
	private Vector3 currentSpritePosition;

	void OnTriggerEnter()
	{
		currentSpritePosition = transform.position;
		GetComponent<Renderer>().enabled = false;
		
		newSprite.transform.position = currentSpritePosition;
		newSprite.GetComponent<Renderer>().enabled = true; 
	
	}
}
