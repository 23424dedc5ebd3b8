using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Counts bones placed; only a change reported while the current slot is the last slot counts.
/// </summary>
public class Bones : MonoBehaviour, IHasChanged {

	// Use this for initialization
	void Start () {
	
	}

	[SerializeField] Transform slots;
	[SerializeField] Text inventoryText;
	public int count;

	public static SlotEnum currentSlot;

	public void HasChanged()
	{
		if (currentSlot != Slots.lastSlot) {
			return;
		}
		// count rises once per such call, even if the same item is placed twice.
		count++;
		Debug.Log (count);

		// The text starts as "0" and is replaced by count for each filled slot, then shown in
		// inventoryText.
		StringBuilder sb = new StringBuilder ();
		sb.Append ("0");
		foreach (Transform slotTransform in slots) {
			GameObject item = slotTransform.GetComponent<Slots> ().item;
			if(item){
				sb.Remove (0, 1);
				sb.Append (count.ToString());
			}

		}
		inventoryText.text = sb.ToString ();
	}
}
