// Stand-in for NGUI's UIScrollView: nothing scrolls on a screen here.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    /// <summary>Whether dragging stops when the content fits (nothing is dragged here).</summary>
    public bool disableDragIfFits;

    /// <summary>Whether the content is taller than the view (nothing is measured here: never).</summary>
    public bool shouldMoveVertically
    {
        get { return false; }
    }

    public void ResetPosition()
    {
    }

    /// <summary>Moves the content by the offset.</summary>
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
    }

    /// <summary>Moves the content back inside its bounds (there are none here); true when it moved.</summary>
    public bool RestrictWithinBounds(bool instant)
    {
        return false;
    }

    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
    }
}
