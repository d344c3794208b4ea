// Plays the engine's part: builds the scene, runs the commands read from standard input, and
// prints the screen after each.
using System;
using FairyGUI;
using UnityEngine;

/// <summary>
/// Builds the scene and then feeds it one command per line, as a player would.
/// </summary>
public class Program
{
    public static void SetUpScene()
    {
        GameObject game = new GameObject("Game");
        game.AddComponent<AudioManager>();
        game.AddComponent<LevelScript>();
        game.AddComponent<Hammer>();
        new GameObject("Advertising").AddComponent<AdvertisingSample>();
        GameObject ui = new GameObject("Interface");
        ui.AddComponent<InterfaceScript>();
        GameObject group = new GameObject("GamePanel");
        // This hierarchy gives the path "GamePanel/ChoiceWeaponPanel" that
        // InterfaceScript.MainCenter looks up under Interface.
        group.transform.SetParent(ui.transform);
        GameObject panel = new GameObject("ChoiceWeaponPanel");
        panel.transform.SetParent(group.transform);
        // The panel is made inactive before its component is added, so AddComponent runs only
        // Awake; OnEnable waits until the panel is activated.
        panel.SetActive(false);
        panel.AddComponent<ChoiceWeaponPanel>();
    }

    public static GList WeaponList()
    {
        // This is null while no child named "ChoiceWeapons" is on GRoot, for example after the
        // panel has closed.
        return GRoot.inst.GetChild("ChoiceWeapons")?.asCom.GetChild("list").asList;
    }

    // A player's tap on the weapon list's item with this title.
    public static void Click(string title)
    {
        GList list = WeaponList();
        for (int i = 0; list != null && i < list.numItems; i++)
        {
            // The cast assumes every item is a GButton. The loop does not stop at a match, so
            // every item with this title is clicked.
            if (((GButton)list.GetChildAt(i)).title == title)
            {
                list.onClickItem.Call(list.GetChildAt(i));
            }
        }
    }

    public static void Main()
    {
        SetUpScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splitting at the first space keeps titles whole, so "click Big Gun" gives "Big Gun".
            // A bare "click" makes words[^1] the word "click" itself.
            string[] words = line.Trim().Split(' ', 2);
            if (words[0] == "open")
            {
                Scripts.interfaceScript.MainCenter("GamePanel", "ChoiceWeaponPanel", "Open");
            }
            else if (words[0] == "click")
            {
                Click(words[^1]);
            }
            else
            {
                // Any other word is treated as a method name. An empty line or an unknown name
                // only logs "has no receiver".
                Scripts.advertising.gameObject.SendMessage(words[0]);
            }
            Console.WriteLine("timeScale " + Time.timeScale + ", music volume " + Scripts.audioManager.music.volume);
            Print(GRoot.inst, "");
        }
    }

    static void Print(GObject obj, string indent)
    {
        GButton button = obj as GButton;
        // A nameless object prints its type name instead, for example "SingleItemWin".
        Console.WriteLine(indent + (obj.name ?? obj.GetType().Name) + (button != null ? " " + button.title + " " + button.icon : "")
            + (obj.text != null ? " \"" + obj.text + "\"" : "") + (obj.visible ? "" : " (hidden)"));
        // A plain GObject has a null asCom, so the recursion ends at the leaves.
        for (int i = 0; obj.asCom != null && i < obj.asCom.numChildren; i++)
        {
            Print(obj.asCom.GetChildAt(i), indent + "  ");
        }
    }
}
