// Stand-in for NGUI's UITweener, the base of the tweens: a played tween reaches its end (or, played
// in reverse, its start) at the next frame, then switches itself off and runs onFinished. Nothing
// is drawn between.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    bool m_forward = true;

    public void PlayForward()
    {
        m_forward = true;
        enabled = true;
    }

    public void PlayReverse()
    {
        m_forward = false;
        enabled = true;
    }

    /// <summary>Puts the object at the tween's start (false) or end (true).</summary>
    protected abstract void SetEnd(bool end);

    void Update()
    {
        SetEnd(m_forward);
        enabled = false;
        EventDelegate.Execute(onFinished);
    }
}
