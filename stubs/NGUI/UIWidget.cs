// Stand-in for NGUI's UIWidget: the base of the drawn widgets; its colour and size are kept and
// nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;
    public int depth;
    public Pivot pivot = Pivot.Center;

    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    /// <summary>Sizes the widget to its art (there is none here).</summary>
    public void MakePixelPerfect()
    {
    }
}
