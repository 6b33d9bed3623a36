// Stand-in for NGUI's UITweener, the base of the tweens: a played tween reaches its end (or, played
// in reverse, its start) at the next frame, then switches itself off and runs onFinished. Nothing
// is drawn between.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once,
    }

    public List<EventDelegate> onFinished = new List<EventDelegate>();
    /// <summary>Whether the tween plays once or repeats (here every tween plays once).</summary>
    public Style style = Style.Once;
    bool m_forward = true;
    /// <summary>How long the tween runs (kept; a tween ends at the next frame here).</summary>
    public float duration = 1f;

    /// <summary>Puts the object back at the tween's start.</summary>
    public void ResetToBeginning()
    {
        SetEnd(false);
    }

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
