public class Weapon
{
    /// <summary>
    /// This is false, and weaponData is null, until Hammer.SetCurrentWeapon first picks this
    /// weapon.
    /// </summary>
    public bool initialized;
    public WeaponData weaponData;
}
