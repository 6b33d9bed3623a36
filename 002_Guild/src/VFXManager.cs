using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's effects at a place (no effects are drawn here: it keeps those played).
/// </summary>
public class VFXManager : Singleton<VFXManager>
{
    public readonly List<string> played = new List<string>();

    SpawnPool m_pool;

    /// <summary>The pool the lasting effects are taken from.</summary>
    public SpawnPool pool
    {
        get
        {
            if (m_pool == null && !PoolManager.Pools.TryGetValue("VFX", out m_pool))
            {
                m_pool = PoolManager.Pools.Create("VFX");
            }

            return m_pool;
        }
    }

    public void PlayAt(string path, Vector3 position, int layer, Transform parent = null, float scale = 1, bool loop = false, bool autoDestroy = true)
    {
        played.Add(path);
    }
}
