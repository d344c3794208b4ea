using System.Collections.Generic;
using UnityEngine;

public class Hammer : MonoBehaviour
{
    // One weapon per name of WeaponManager.availableWeapons, in the same order.
    public List<Weapon> weapons = new List<Weapon>();
    public Weapon currentWeapon;

    void Awake()
    {
        Scripts.hammer = this;
        foreach (string name in WeaponManager.availableWeapons)
        {
            // Entries start uninitialized. SetCurrentWeapon gives each one its WeaponData on first
            // selection and keeps it after that.
            weapons.Add(new Weapon());
        }
    }

    public void SetCurrentWeapon(string name)
    {
        // A name that is not in availableWeapons gives index -1, and the indexer throws
        // ArgumentOutOfRangeException.
        currentWeapon = weapons[WeaponManager.weaponIndex(name)];
        if (!currentWeapon.initialized)
        {
            currentWeapon.weaponData = new WeaponData();
            currentWeapon.initialized = true;
        }
        Debug.Log("[Hammer] current weapon: " + name);
    }
}
