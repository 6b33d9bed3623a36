/// <summary>
/// The mounting up in progress. The world here mounts the role at once (LocalPlayer), so no
/// mounting up is ever left in progress.
/// </summary>
public static class MountUpProcess
{
    /// <summary>Whether no mounting up is in progress; alreadyClosed says whether it was closed before ending.</summary>
    public static bool IsEnd(out bool alreadyClosed)
    {
        alreadyClosed = true;
        return true;
    }

    /// <summary>Stops the mounting up; cancel says it was the player who stopped it.</summary>
    public static void Close(bool cancel)
    {
    }
}
