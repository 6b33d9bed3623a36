using UnityEngine;

/// <summary>
/// Loads the game's assets from Resources.
/// </summary>
public static class AssetsLoader
{
    /// <summary>A copy of the prefab at that path spawned from the pool, or null when there is no such prefab.</summary>
    public static Transform LoadPrefabFromPool(string path, SpawnPool pool)
    {
        GameObject prefab = Resources.Load<GameObject>(path);
        return prefab == null ? null : pool.Spawn(prefab.transform);
    }
}
