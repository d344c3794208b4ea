using System.Collections.Generic;

public class ItemManager
{
    // The game's records of bought and trial items.
    public static HashSet<string> boughtItems = new HashSet<string>();
    public static HashSet<string> tempItems = new HashSet<string>();

    public static bool IsBought(string name)
    {
        return boughtItems.Contains(name);
    }

    public static bool IsTemp(string name)
    {
        return tempItems.Contains(name);
    }
}
