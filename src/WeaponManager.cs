using System.Collections.Generic;

public class WeaponManager
{
    // The first weapon is the free default.
    public static List<string> availableWeapons = new List<string> { "Pistol", "Shotgun", "Rifle", "Bazooka" };

    public static int weaponIndex(string name)
    {
        return availableWeapons.IndexOf(name);
    }
}
