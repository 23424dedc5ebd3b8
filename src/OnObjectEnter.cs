using UnityEngine;

public class OnObjectEnter : MonoBehaviour {

	/// <summary>
	/// Fires as soon as the pointer passes over the collider, with no click needed.
	/// </summary>
	void OnMouseEnter()
	{
		Application.LoadLevel("Nose1");
	}
}
