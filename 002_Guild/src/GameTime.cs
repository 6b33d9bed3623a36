using System;

/// <summary>
/// The game's clock.
/// </summary>
public static class GameTime
{
    public static DateTime GetCurDateTime
    {
        get { return DateTime.Now; }
    }
}
