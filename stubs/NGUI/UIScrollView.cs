// Stand-in for NGUI's UIScrollView: nothing scrolls on a screen here.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public void ResetPosition()
    {
    }

    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
    }
}
