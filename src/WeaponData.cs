public class WeaponData
{
    /// <summary>
    /// Every new WeaponData starts at 30, and the weapon list shows it as "30".
    /// </summary>
    public int ammo = 30;
}
