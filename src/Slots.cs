/*
 * A drop target for DragHandeler items. DramaEnter and DramaExit record in static lastSlot which
 * slot the pointer is over. OnDrop accepts the dragged item only when Bones.currentSlot equals
 * lastSlot and this slot has no child. It then reparents the item here, turns off its dragging and
 * sends HasChanged up the hierarchy.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Slots : MonoBehaviour, IDropHandler {

    /// <summary>
    /// Shared by all slots; the latest enter wins, and any exit resets it to noSlot.
    /// </summary>
    public static SlotEnum lastSlot;
    public SlotEnum checkerS;
    /// <summary>
    /// The slot's first child, or null when the slot is empty.
    /// </summary>
    public GameObject item
    {
        get
        {
            if (transform.childCount > 0)
            {
                return transform.GetChild(0).gameObject;
            }

            return null;
        }
    }
    public void DramaEnter()
    {
        lastSlot = checkerS;
    }
    public void DramaExit()
    {
        lastSlot = SlotEnum.noSlot;
    }
	#region IDropHandler implementation
	public void OnDrop (PointerEventData eventData)
	{
		// On a mismatch the item isn't taken, but listeners still receive HasChanged.
		if(Bones.currentSlot != lastSlot)
        {
            ExecuteEvents.ExecuteHierarchy<IHasChanged>(gameObject, null, (x, y) => x.HasChanged());
            return;
        }
        if (!item)
		{
			DragHandeler.itemBeingDragged.transform.SetParent(transform);
            ExecuteEvents.ExecuteHierarchy<IHasChanged>(gameObject, null, (x, y) => x.HasChanged());
            // Turning off dragging keeps a placed item fixed in this slot.
            item.GetComponent<DragHandeler>().enabled = false;
        }
	}
    #endregion

}
