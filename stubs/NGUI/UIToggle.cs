// Stand-in for NGUI's UIToggle: a check box, or a tab of a group (one of a group is on). A change
// runs onChange with current set to the toggle; a click turns a box over, or a tab on.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> m_all = new List<UIToggle>();

    /// <summary>The toggle whose onChange is running.</summary>
    public static UIToggle current;

    public int group;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] bool m_value;

    public bool value
    {
        get { return m_value; }
        set { SetValue(value); }
    }

    void Awake()
    {
        m_all.Add(this);
    }

    void OnDestroy()
    {
        m_all.Remove(this);
    }

    /// <summary>Sets the value; turning a tab on turns the others of its group off. A change runs onChange.</summary>
    public void SetValue(bool state)
    {
        if (m_value == state)
        {
            return;
        }

        if (state && group != 0)
        {
            foreach (UIToggle other in m_all.ToArray())
            {
                if (other != this && other.group == group && other.m_value)
                {
                    other.SetValue(false);
                }
            }
        }

        m_value = state;
        UIToggle previous = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = previous;
    }

    void OnClick()
    {
        SetValue(group != 0 ? true : !m_value);
    }
}
