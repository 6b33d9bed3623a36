// Stand-in for NGUI's TweenScale: scales an object from one size to another.
using UnityEngine;

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void SetEnd(bool end)
    {
        transform.localScale = end ? to : from;
    }
}
