/*
 * Checks the lock behaviour of five tools through ItemController. A fresh tool is locked and
 * dimmed, with its free badge shown. A PlayerPrefs int of 1 under the tool's name undims it but
 * leaves it locked. UnlockItem both undims and unlocks the tool, and writes nothing to
 * PlayerPrefs. The razer test adds razerFollowMouse to show that input is refused while IsLocked
 * holds, and the last test pairs LockCanvas with LockCanvasShut.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LockTests : Kit
{
    /// <summary>
    /// Order matters: tests index this array, and index 1 must be "razer" because the drag test
    /// takes items[1] as the razor.
    /// </summary>
    static readonly string[] Names = { "stapici", "razer", "spric", "vacuumcleaner", "pasta" };

    /// <summary>The five lockable tools, each with its ItemController and free badge.</summary>
    static ItemController[] Items()
    {
        // Each tool gets a badge object named after it plus "Free" as its freeO.
        return Names.Select(n => Script<ItemController>(Sprite2D(n), c => c.freeO = Go(n + "Free"))).ToArray();
    }

    static void AssertLook(ItemController item, bool dimmed)
    {
        // Dimmed is read as alpha 0.3 against 1, compared to three decimal places; the badge must
        // be shown exactly when the tool is dimmed.
        Assert.Equal(dimmed ? 0.3f : 1f, R(item.gameObject).color.a, 3);
        Assert.Equal(dimmed, item.freeO.activeSelf);
    }

    [Fact]
    public void EachToolStartsLockedAndDimmedWithItsBadgeAndUnlockItemFreesItForTheSessionOnly()
    {
        ItemController[] items = Items();
        Player.Frame();
        Assert.All(items, i => Assert.True(i.IsLocked));
        Assert.All(items, i => AssertLook(i, true));

        items[4].UnlockItem();
        Assert.False(items[4].IsLocked);
        AssertLook(items[4], false);
        Assert.All(items.Take(4), i => AssertLook(i, true));
        // UnlockItem must not persist: no key exists under any of the five names afterwards.
        Assert.All(Names, n => Assert.False(PlayerPrefs.HasKey(n)));
        NoErrors();
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void ASavedOneUnderAToolsNameShowsThatToolUndimmedButStillLocked(int index)
    {
        // Only the chosen tool's name gets a saved 1, so AssertLook expects every other tool
        // dimmed and this one undimmed, while IsLocked stays true for all.
        PlayerPrefs.SetInt(Names[index], 1);
        ItemController[] items = Items();
        Player.Frame();
        for (int i = 0; i < items.Length; i++)
        {
            AssertLook(items[i], i != index);
            Assert.True(items[i].IsLocked);
        }
        NoErrors();
    }

    [Fact]
    public void ALockedRazorOnlyLogsZakljucanoEvenWhenSavedAndDragsOnceUnlocked()
    {
        PlayerPrefs.SetInt("razer", 1);
        ItemController[] items = Items();
        GameObject razer = items[1].gameObject;
        Sprite2D("RazerPointerL");
        Sprite2D("RazerPointerD");
        razerFollowMouse drag = Script<razerFollowMouse>(razer, r =>
        {
            r.rSound = Go("rSound");
            r.mouthN = Go("mouthN");
            r.mouthX = Go("mouthX");
        });
        Player.Frame();
        AssertLook(items[1], false);

        Player.MouseDown(razer, ScreenAt(new Vector3()));
        Player.MouseDrag(razer, ScreenAt(new Vector3(2, 1, 0)));
        Player.MouseUp(razer);
        // Three log lines for the press, drag and release, while the razor neither moves nor hides
        // the cursor.
        Assert.Equal(3, Player.Log.Count(l => l == "Zakljucano"));
        Assert.True(razer.transform.position == new Vector3());
        Assert.True(Cursor.visible);
        Assert.False(drag.rSound.activeSelf);
        Assert.False(drag.mouthX.activeSelf);

        items[1].UnlockItem();
        Player.MouseDown(razer, ScreenAt(new Vector3()));
        Player.MouseDrag(razer, ScreenAt(new Vector3(2, 1, 0)));
        Assert.True(razer.transform.position == new Vector3(2, 1, 0));
        Assert.False(Cursor.visible);
        Assert.True(drag.rSound.activeSelf);
        Assert.True(drag.mouthX.activeSelf);
        Player.MouseUp(razer);
        Assert.True(Cursor.visible);
        // The count is still three, so none of the unlocked inputs logged "Zakljucano".
        Assert.Equal(3, Player.Log.Count(l => l == "Zakljucano"));
        NoErrors();
    }

    [Fact]
    public void LockCanvasShowsOnATapAndLockCanvasShutHidesIt()
    {
        GameObject tool = Sprite2D("pasta");
        GameObject lockC = Go("lockC");
        GameObject close = Sprite2D("lockX");
        close.transform.SetParent(lockC.transform);
        Script<LockCanvas>(tool, l => l.lockC = lockC);
        Script<LockCanvasShut>(close, s => s.canvas = lockC);
        Player.Frame();
        Assert.False(lockC.activeSelf);

        Player.Click(tool);
        Assert.True(lockC.activeSelf);
        Player.Click(close);
        Assert.False(lockC.activeSelf);
        Player.Click(tool);
        Assert.True(lockC.activeSelf);
        NoErrors();
    }
}
