using UnityEngine;

/// <summary>
/// Helpers for the scripts on NGUI widgets.
/// </summary>
public static class NGUIMonoBehaviour
{
    /// <summary>The T on the widget's object, or null.</summary>
    public static T GetComponent<T>(Component widget) where T : Component
    {
        return widget.GetComponent<T>();
    }
}
