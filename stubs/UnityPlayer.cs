// Stand-in for the Android side: the Unity player's current activity and its ad network. No ad
// network is reached; each method prints the ad it would show or close.
using System;

namespace com.unity3d.player;

public class UnityPlayer
{
    public static MainActivity currentActivity = new MainActivity();
}

public class MainActivity
{
    public void Dyd_Exit_Unity()
    {
        Console.WriteLine("[Activity] exit ad shown");
    }

    public void GG_Banner_Unity()
    {
        Console.WriteLine("[Activity] banner shown");
    }

    public void GG_CloseBanner_Unity()
    {
        Console.WriteLine("[Activity] banner closed");
    }

    public void GG_CP_Unity()
    {
        Console.WriteLine("[Activity] interstitial ad shown");
    }

    public void GG_Pop_Unity()
    {
        Console.WriteLine("[Activity] pop-up ad shown");
    }

    public void GG_ClosePop_Unity()
    {
        Console.WriteLine("[Activity] pop-up ad closed");
    }

    public void GG_NativeExpress_Unity()
    {
        Console.WriteLine("[Activity] native feed ad shown");
    }
}
