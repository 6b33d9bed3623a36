// Plain stand-in for the phone platform's services (the store's achievements, sharing on a social
// network): this machine has none, so each call only says it was made.
using System;

public static class PlatformInterface
{
    public static void ShowAchievements()
    {
        Console.WriteLine("platform: achievements");
    }

    public static void FacebookShare()
    {
        Console.WriteLine("platform: share");
    }
}
