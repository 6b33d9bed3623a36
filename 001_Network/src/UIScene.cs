using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A panel of the game's UI: a script on the root of the panel's prefab, opened and closed
/// through Common.UIManager.
/// </summary>
public class UIScene : MonoBehaviour
{
    /// <summary>Textures the panel loaded for itself.</summary>
    protected List<Object> m_dynaUsedTextures = new List<Object>();

    protected virtual void Start()
    {
        OnStart();
    }

    /// <summary>Called from Start, for a panel that sets itself up there.</summary>
    protected virtual void OnStart()
    {
    }

    /// <summary>Keeps a texture the panel loaded for itself, to go with the panel.</summary>
    public void AddDynaUsedTextures(Object texture)
    {
        if (texture != null && !m_dynaUsedTextures.Contains(texture))
        {
            m_dynaUsedTextures.Add(texture);
        }
    }

    /// <summary>Called by UIManager just before the panel is destroyed.</summary>
    protected virtual void OnPreDestroy()
    {
    }

    internal void PreDestroy()
    {
        OnPreDestroy();
    }
}
