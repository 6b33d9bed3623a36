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

    /// <summary>Whether the map's scene has been downloaded: this client ships with every scene.</summary>
    public static bool CheckSceneAssetFile(string levelName)
    {
        return true;
    }
}
