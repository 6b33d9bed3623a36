// Stand-in for NGUI's UIPanel: its clipping region (x, y, width, height), kept.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public Vector4 baseClipRegion;

    /// <summary>Marks the widgets to be redrawn (nothing is drawn here).</summary>
    public void Invalidate(bool includeChildren)
    {
    }

    public void SetDirty()
    {
    }

    public void Refresh()
    {
    }

    /// <summary>The size of the panel's view: its clipping region's width and height.</summary>
    public Vector2 GetViewSize()
    {
        return new Vector2(baseClipRegion.z, baseClipRegion.w);
    }
}
