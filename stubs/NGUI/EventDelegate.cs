// Stand-in for NGUI's EventDelegate: a callback hung on a widget's event list.
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback m_callback;
    /// <summary>Whether the callback leaves its list once it has run.</summary>
    readonly bool m_oneShot;

    public EventDelegate(Callback callback, bool oneShot = false)
    {
        m_callback = callback;
        m_oneShot = oneShot;
    }

    public void Execute()
    {
        if (m_callback != null)
        {
            m_callback();
        }
    }

    public static void Add(List<EventDelegate> list, Callback callback, bool oneShot = false)
    {
        list.Add(new EventDelegate(callback, oneShot));
    }

    /// <summary>Runs each callback of the list; a one-shot one is taken off the list first.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate d in list.ToArray())
        {
            if (d.m_oneShot)
            {
                list.Remove(d);
            }
            d.Execute();
        }
    }
}
