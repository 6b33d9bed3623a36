// Stand-in for NGUI's TweenPosition: moves an object to a position (at once; nothing is drawn
// between).
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
    public Vector3 to;

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>();
        if (tween == null)
            tween = go.AddComponent<TweenPosition>();
        tween.to = pos;
        go.transform.localPosition = pos;
        return tween;
    }
}
