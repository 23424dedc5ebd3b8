/*
 * Builds the x-ray bone-sorting scene in the constructor, which xUnit runs again for each test,
 * and drags bones onto the six slots. It then checks the count, the ring's label and fill, and the
 * number sprite. A Bones component on the canvas gets its private slots parent and inventory text
 * through reflection. Each slot has its SlotEnum and sits 100 apart along x, and a bone counts
 * only when its boneSlot matches a free slot it lands on.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BoneSortingTests : Kit
{
    Bones bones;
    Slots[] slots = new Slots[6];
    Sprite[] numbers = new Sprite[6];
    RPB rpb;
    XrayTrigger trigger;
    Text inventory;

    public BoneSortingTests()
    {
        Tools();
        GameObject xray = Go("XrayTrigger", typeof(SpriteRenderer), typeof(BoxCollider2D));
        trigger = Script<XrayTrigger>(xray, x =>
        {
            x.miniGameCanvas = Go("miniGame", typeof(Canvas)).GetComponent<Canvas>();
            x.home = Go("home");
            x.back = Go("back");
            x.canvas = Go("canvas");
            x.xSound = Go("xSound");
            x.posekotine = Go("posekotine");
            x.kosti = Go("kosti");
        });
        Sprite2D("XrayTrigger1");

        GameObject canvas = Go("XrayCanvas", typeof(Canvas));
        GameObject slotParent = Child(canvas, "slots");
        bones = canvas.AddComponent<Bones>();
        // slots and inventoryText are private instance fields, so they are set by reflection; if a
        // field is renamed, GetField gives null and the setup throws.
        typeof(Bones).GetField("slots", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(bones, slotParent.transform);
        typeof(Bones).GetField("inventoryText", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(bones, inventory = Go("inventory", typeof(Text)).GetComponent<Text>());
        for (int i = 0; i < 6; i++)
        {
            slots[i] = Child(slotParent, "Slot" + (i + 1), typeof(RectTransform)).AddComponent<Slots>();
            slots[i].checkerS = (SlotEnum)i;
            // Slot i sits at x = 100·i, the point DropOn drags to, so slot 3 is at (300, 0).
            slots[i].transform.position = new Vector3(100 * i, 0, 0);
            numbers[i] = Art("broj" + (i + 1));
        }
        rpb = Script<RPB>(Go("RadialProgressBar", typeof(Image)), r =>
        {
            r.LoadingBar = Go("bar", typeof(Image)).transform;
            r.TextIndicator = Go("label", typeof(Text)).transform;
            r.xrayCanvas = canvas.GetComponent<Canvas>();
            r.bandACanvas = Go("bandACanvas");
            r.broj1 = numbers[0]; r.broj2 = numbers[1]; r.broj3 = numbers[2];
            r.broj4 = numbers[3]; r.broj5 = numbers[4]; r.broj6 = numbers[5];
        });
        Player.Frame();
    }

    GameObject Bone(int slot)
    {
        GameObject bone = Go("bone" + (slot + 1), typeof(RectTransform));
        // Every bone starts at (50, -300), away from all slots; a rejected bone must come back to
        // this point.
        bone.transform.position = new Vector3(50, -300, 0);
        bone.AddComponent<DragHandeler>().boneSlot = (SlotEnum)slot;
        return bone;
    }

    void DropOn(GameObject bone, int slot)
    {
        slots[slot].DramaEnter();
        Player.Drag(bone, slots[slot].gameObject, new Vector3(100 * slot, 0, 0));
        Player.Frame();
    }

    string Label()
    {
        return rpb.TextIndicator.GetComponent<Text>().text;
    }

    [Fact]
    public void SortingAllSixBonesFinishesTheXrayStep()
    {
        for (int i = 0; i < 6; i++)
        {
            GameObject bone = Bone(i);
            DropOn(bone, i);
            Assert.Same(slots[i].transform, bone.transform.parent);
            Assert.False(bone.GetComponent<DragHandeler>().enabled);
            Assert.Equal(i + 1, bones.count);
            Assert.Equal((i + 1) + "/6", Label());
            Assert.Equal((i + 1).ToString(), inventory.text);
            Assert.Same(numbers[i], GameObject.Find("RadialProgressBar").GetComponent<Image>().sprite);
            // The ring fills in sixths: after the fourth bone (i = 3) it is 4/6 ≈ 0.6667, checked
            // to four decimals.
            Assert.Equal((i + 1) / 6f, rpb.LoadingBar.GetComponent<Image>().fillAmount, 4);
        }
        // The x-ray canvas is still shown 2.9 s after the last bone; the loop then steps frames
        // until it closes, and Time.time < 30 ends the loop if it never does.
        Player.Run(2.9f);
        Assert.True(rpb.xrayCanvas.enabled);
        while (rpb.xrayCanvas.enabled && Time.time < 30)
        {
            Player.Frame();
        }
        Player.Run(0.5f);
        NoErrors();
        Assert.False(trigger.gameObject.activeSelf);
        Assert.True(trigger.home.activeSelf);
        Assert.True(GameObject.Find("testSwap").GetComponent<BoxCollider2D>().enabled);
        Assert.False(R(GameObject.Find("XrayTrigger1")).enabled);
        Assert.True(GameObject.Find("SliderCanvas").GetComponent<ProgressControl>().xrayU);
    }

    [Fact]
    public void ABoneDroppedOnAnotherSlotGoesBackAndIsNotCounted()
    {
        GameObject bone = Bone(2);
        // Bone(2) belongs to slot index 2, so on slot 0 it is a mismatch: it stays unparented,
        // returns to its start and stays draggable.
        DropOn(bone, 0);
        Assert.Null(bone.transform.parent);
        Assert.Equal(new Vector3(50, -300, 0), bone.transform.position);
        Assert.True(bone.GetComponent<DragHandeler>().enabled);
        Assert.Equal(0, bones.count);
        Assert.Equal("0/6", Label());
        Assert.Equal(0f, rpb.LoadingBar.GetComponent<Image>().fillAmount);

        // A taken slot takes no second bone.
        DropOn(Bone(0), 0);
        GameObject second = Bone(0);
        // Slot 0 already holds a matching bone, so a second bone with the same boneSlot is turned
        // away and the count stays 1.
        DropOn(second, 0);
        Assert.Null(second.transform.parent);
        Assert.Equal(1, bones.count);
        Assert.Equal(1 / 6f, rpb.LoadingBar.GetComponent<Image>().fillAmount, 4);
        // A mismatch after a good drop leaves the inventory text at the earlier count.
        DropOn(Bone(3), 1);
        Assert.Equal("1", inventory.text);
        NoErrors();
    }
}
