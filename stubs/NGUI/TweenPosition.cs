// Stand-in for NGUI's TweenPosition: moves an object from one position to another.
using UnityEngine;

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    /// <summary>Moves the object to the position (at once).</summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>();
        if (tween == null)
        {
            tween = go.AddComponent<TweenPosition>();
        }

        tween.from = go.transform.localPosition;
        tween.to = pos;
        go.transform.localPosition = pos;
        return tween;
    }

    protected override void SetEnd(bool end)
    {
        transform.localPosition = end ? to : from;
    }
}
