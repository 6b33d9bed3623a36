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

    /// <summary>The widget's opacity, from 0 to 1 (its colour's alpha).</summary>
    public float alpha
    {
        get { return color.a; }
        set { color = new Color(color.r, color.g, color.b, value); }
    }

    public enum Pivot
    {
        Left,
        Center,
    }

    /// <summary>NGUI's UIRect.parent: the nearest widget above this one (null when none is).</summary>
    public UIWidget parent
    {
        get
        {
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                UIWidget w = t.GetComponent<UIWidget>();
                if (w != null)
                {
                    return w;
                }
            }
            return null;
        }
    }

    /// <summary>Sizes the widget to its art (there is none here).</summary>
    public void MakePixelPerfect()
    {
    }
}
