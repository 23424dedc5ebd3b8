/// <summary>
/// Lists six numbered slots and a final noSlot value.
/// </summary>
public enum SlotEnum
{
    Slot1,
    Slot2,
    Slot3,
    Slot4,
    Slot5,
    Slot6,
    noSlot,

}
