/// <summary>
/// The game's scripts, each set by its own Awake.
/// </summary>
public class Scripts
{
    public static AdvertisingSample advertising;
    public static AudioManager audioManager;
    public static LevelScript levelScript;
    public static InterfaceScript interfaceScript;
    public static Hammer hammer;
}
