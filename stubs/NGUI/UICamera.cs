// Stand-in for NGUI's UICamera, the widget input: here the host's click on an object.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>
    /// The stand-in's mouse (not NGUI API): clicks the object, as NGUI does, by sending OnClick
    /// to its scripts (listeners, buttons, toggles).
    /// </summary>
    public static void Click(GameObject go)
    {
        go.SendMessage("OnClick");
    }
}
