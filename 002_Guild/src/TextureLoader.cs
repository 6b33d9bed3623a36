using System;
using UnityEngine;

/// <summary>
/// Loads the textures of the UI by their path under Textures. There is no art here: each is a
/// blank texture named after its path.
/// </summary>
public static class TextureLoader
{
    public static void AsyncLoadTexture(string path, Action<UnityEngine.Object> onLoaded)
    {
        onLoaded(new Texture2D { name = path });
    }

    public static void UnloadTexture(ref Texture2D texture)
    {
        texture = null;
    }

    /// <summary>
    /// Fits the widget to the loaded texture's size. The textures here are blank and have no
    /// size, so the widget keeps the size it has.
    /// </summary>
    public static void ResizeUIByObj(UIWidget widget, UnityEngine.Object texture)
    {
    }
}
