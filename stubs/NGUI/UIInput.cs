// Stand-in for NGUI's UIInput: an input field's typed value, cut to its character limit; a change
// runs the onChange list. Typed text keeps to the field's validation.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    /// <summary>What typing takes: Integer takes digits and a leading minus.</summary>
    public enum Validation
    {
        None,
        Integer,
    }

    string m_value = string.Empty;

    public Validation validation;

    /// <summary>The most characters the field takes (0: no limit).</summary>
    public int characterLimit;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    public string value
    {
        get { return m_value; }
        set
        {
            if (characterLimit > 0 && value != null && value.Length > characterLimit)
            {
                value = value.Substring(0, characterLimit);
            }

            if (m_value == value)
            {
                return;
            }

            m_value = value;
            EventDelegate.Execute(onChange);
        }
    }

    /// <summary>What the field's validation takes of a typed text.</summary>
    public string Validate(string val)
    {
        if (validation != Validation.Integer)
        {
            return val;
        }

        string taken = string.Empty;
        foreach (char ch in val)
        {
            if ((ch >= '0' && ch <= '9') || (ch == '-' && taken.Length == 0))
            {
                taken += ch;
            }
        }

        return taken;
    }
}
