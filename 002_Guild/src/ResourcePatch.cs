/// <summary>
/// Plain stand-in for the game's resource patcher, which is not part of this client: its log
/// goes to the running logs.
/// </summary>
public static class ResourcePatch
{
    public static void DoLog(string msg)
    {
        Common.ULogFile.sharedInstance.LogEx("ResourcePatch", msg);
    }
}
