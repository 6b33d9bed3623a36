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

    /// <summary>
    /// Whether the map's scene has been downloaded: this client ships with every scene, so it never
    /// downloads one and onDownloaded (called once a download has finished) is never called.
    /// </summary>
    public static bool CheckSceneAssetFile(string levelName, System.Action onDownloaded = null)
    {
        return true;
    }
}
