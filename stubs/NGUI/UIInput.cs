// Stand-in for NGUI's UIInput: an input field's typed value, cut to its character limit; a change
// runs the onChange list.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    string m_value = string.Empty;

    /// <summary>The most characters the field takes (0: no limit).</summary>
    public int characterLimit;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    public string value
    {
        get { return m_value; }
        set
        {
            if (characterLimit > 0 && value != null && value.Length > characterLimit)
                value = value.Substring(0, characterLimit);
            if (m_value == value)
                return;
            m_value = value;
            EventDelegate.Execute(onChange);
        }
    }
}
