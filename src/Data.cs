public class Data
{
    /// <summary>
    /// This is static, so there is one flag for the whole game, and it starts true.
    /// </summary>
    public static bool pausingAllowed = true;
}
