using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's effects at a place (no effects are drawn here: it keeps those played).
/// </summary>
public class VFXManager : Singleton<VFXManager>
{
    public readonly List<string> played = new List<string>();

    public void PlayAt(string path, Vector3 position, int layer, Transform parent = null, float scale = 1, bool loop = false, bool autoDestroy = true)
    {
        played.Add(path);
    }
}
