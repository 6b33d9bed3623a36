// Stand-in for NGUI's TweenAlpha: fades a widget from one alpha to another.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void SetEnd(bool end)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.alpha = end ? to : from;
        }
    }
}
