using UnityEngine;

/// <summary>
/// Loads the UI's prefabs from Resources.
/// </summary>
public class ResourcesManager
{
    public static readonly ResourcesManager sharedInstance = new ResourcesManager();

    public T SyncLoadUIAsset<T>(string path, object userData = null) where T : UnityEngine.Object
    {
        return Resources.Load(path) as T;
    }
}
