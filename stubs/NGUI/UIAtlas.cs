// Stand-in for NGUI's UIAtlas, the texture that sprites are cut from (no art here: the atlas
// holds only the sprites' names and sizes that are put in it).
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    /// <summary>The sprite of that name, or null.</summary>
    public UISpriteData GetSprite(string name)
    {
        return spriteList.Find(s => s.name == name);
    }
}
