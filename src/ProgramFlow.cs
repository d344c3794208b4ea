/*
 * Holds a static, ordered array of four program-flow step names.
 */
using UnityEngine;

public class ProgramFlow
{
    public static string[] Program_Flow=new string[4]{"StartUp","SiteLock","Loading","Game_Xzsht3d"};
}
