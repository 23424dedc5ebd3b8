using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Drag handler on each bone of the bone-sorting mini-game; Slots takes the bone being dragged.
/// </summary>
public class DragHandeler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {

	public static GameObject itemBeingDragged;
	// The slot this bone belongs in, set in the Inspector.
	public SlotEnum boneSlot;

	Vector3 startPosition;
	Transform startParent;

	#region IBeginDragHandler implementation
	public void OnBeginDrag (PointerEventData eventData)
	{
		itemBeingDragged = gameObject;
		Bones.currentSlot = boneSlot;
		startPosition = transform.position;
		startParent = transform.parent;
	}
	#endregion

	#region IDragHandler implementation
	public void OnDrag (PointerEventData eventData)
	{
		transform.position = eventData.position;
	}
	#endregion

	#region IEndDragHandler implementation
	public void OnEndDrag (PointerEventData eventData)
	{
		itemBeingDragged = null;
		// No slot took the bone, so it goes back where it started.
		if (transform.parent == startParent) {
			transform.position = startPosition;
		}
	}
	#endregion
}
