using System;
using System.IO;
using System.Linq;
using FairyGUI;
using UnityEngine;
using Xunit;

// One class: the scripts share static state, so the tests run one at a time.
public class GameTests
{
    StringWriter output = new StringWriter();

    public GameTests()
    {
        // This closes the panel left open by the previous test before the scene is rebuilt. On the
        // first run interfaceScript is still null, so the call is skipped.
        Scripts.interfaceScript?.MainCenter("GamePanel", "ChoiceWeaponPanel", "Close");
        ItemManager.boughtItems.Clear();
        ItemManager.tempItems.Clear();
        // Captures the output for the "plays" and "[Activity]" assertions.
        Console.SetOut(output);
        // Rebuilding the scene makes each Awake overwrite the static Scripts references.
        Program.SetUpScene();
    }

    static GButton Item(int index)
    {
        return (GButton)Program.WeaponList().GetChildAt(index);
    }

    static void Open()
    {
        Scripts.interfaceScript.MainCenter("GamePanel", "ChoiceWeaponPanel", "Open");
    }

    [Fact]
    public void OpeningThePanelListsTheWeaponsAndPausesTheGame()
    {
        Scripts.hammer.SetCurrentWeapon("Shotgun");
        ItemManager.tempItems.Add("Rifle");
        Open();
        GButton[] items = Enumerable.Range(0, 4).Select(Item).ToArray();
        // The free Pistol shows "999", the current Shotgun shows its 30, and weapons that were
        // never picked show nothing.
        Assert.Equal(new[] { "999", "30", "", "" }, items.Select(item => item.GetChild("ammo").text));
        // The mask stays hidden only for the free Pistol and the trial Rifle.
        Assert.Equal(new[] { false, true, false, true }, items.Select(item => item.GetChild("mask").visible));
        Assert.Equal(new[] { false, false, true, false }, items.Select(item => item.GetChild("temp").visible));
        Assert.Equal("ui://GamePanel/Bazooka", items[3].icon);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0.1f, Scripts.audioManager.music.volume);
        Assert.Contains("plays Interface/Pause", output.ToString());
    }

    [Fact]
    public void ChoosingTheFirstOrABoughtWeaponEquipsItAndClosesThePanel()
    {
        ItemManager.boughtItems.Add("Rifle");
        Open();
        Program.Click("Pistol");
        Assert.Same(Scripts.hammer.weapons[0], Scripts.hammer.currentWeapon);
        Assert.Null(Program.WeaponList());
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1f, Scripts.audioManager.music.volume);
        Assert.Contains("plays Interface/UnPause", output.ToString());
        Open();
        Program.Click("Rifle");
        Open();
        Assert.Equal("30", Item(2).GetChild("ammo").text);
    }

    [Fact]
    public void ClickingAWeaponNotBoughtOpensItsPurchaseWindow()
    {
        ItemManager.tempItems.Add("Shotgun");
        Open();
        Program.Click("Shotgun");
        // The purchase window is the last child added to GRoot.
        Window window = (Window)GRoot.inst.GetChildAt(GRoot.inst.numChildren - 1);
        Assert.Equal("Shotgun", window.contentPane.GetChild("title").text);
        Assert.NotNull(Program.WeaponList());
        Assert.Null(Scripts.hammer.currentWeapon);
    }

    [Fact]
    public void EachAdCallReachesTheActivity()
    {
        Scripts.advertising.DydExit_GG();
        Scripts.advertising.Banner_GG();
        Scripts.advertising.CloseBanner_GG();
        Scripts.advertising.CP_GG();
        Scripts.advertising.Pop_GG();
        Scripts.advertising.ClosePop_GG();
        Scripts.advertising.NativeExpress_GG();
        Assert.Equal("exit ad shown,banner shown,banner closed,interstitial ad shown,pop-up ad shown,pop-up ad closed,native feed ad shown",
            string.Join(",", output.ToString().Split('\n').Where(line => line.StartsWith("[Activity] ")).Select(line => line.Substring(11))));
    }

    [Fact]
    public void TheScreenStackShowsOnlyItsTop()
    {
        ContextManager stack = new ContextManager();
        GameObject ui = new GameObject("Interface"), g = new GameObject("g"), a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c");
        g.transform.SetParent(ui.transform);
        a.transform.SetParent(ui.transform);
        b.transform.SetParent(g.transform);
        c.transform.SetParent(ui.transform);
        ui.SetActive(false);
        g.SetActive(false);
        // Lists the active objects in the order ui, g, a, b, c. Both ui and g start inactive.
        string Shown() => string.Concat(new[] { ui, g, a, b, c }.Where(o => o.activeSelf).Select(o => o.name));

        stack.Push_DisableCurView(a);
        stack.Push_DisableCurView(b);
        // Pushing b hid a and activated b together with its parent g, while ui stayed inactive.
        Assert.Equal("gbc", Shown());
        Assert.Same(a, stack.GetLastObject());
        stack.Pop();
        Assert.Equal("ac", Shown());
        stack.Exchange(c);
        Assert.Equal("c", Shown());
        // Exchange replaced a with c, so nothing lies below the top.
        Assert.Null(stack.GetLastObject());
        stack.Push_UnDisableCurView(b);
        // Unlike Push_DisableCurView, this push leaves c shown beneath b.
        Assert.Equal("gbc", Shown());
        stack.Push_DisableCurView_Clear(a);
        // The clearing push empties the stack first, so a becomes the only entry.
        Assert.Equal("ac", Shown());
        Assert.Same(a, stack.GetCurObject());
        Assert.Null(stack.GetLastObject());
        stack.Clear();
        Assert.Null(stack.PeekOrNull());
    }
}
