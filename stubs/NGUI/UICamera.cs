// Stand-in for NGUI's UICamera, the widget input: here the host's click on an object.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>A touch: where it is on the screen and the camera that saw it.</summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Camera pressedCam;
    }

    /// <summary>The touch of the click being handled.</summary>
    public static MouseOrTouch currentTouch;

    static Camera m_camera;

    /// <summary>The camera the UI is seen through.</summary>
    public static Camera currentCamera
    {
        get
        {
            if (m_camera == null)
            {
                m_camera = new GameObject("UICamera").AddComponent<Camera>();
            }

            return m_camera;
        }
    }

    /// <summary>
    /// The stand-in's mouse (not NGUI API): clicks the object, as NGUI does, by sending
    /// OnPress(true), OnPress(false) and OnClick to its scripts (listeners, buttons, toggles),
    /// with the touch at the object's position. An object whose collider is switched off takes
    /// no click.
    /// </summary>
    public static void Click(GameObject go)
    {
        if (!Press(go, true))
        {
            return;
        }

        Press(go, false);
        go.SendMessage("OnClick");
    }

    /// <summary>
    /// The stand-in's mouse button held down (true) or let go (false) on the object (not NGUI
    /// API): sends OnPress; false when the object's collider is switched off.
    /// </summary>
    public static bool Press(GameObject go, bool pressed)
    {
        Collider collider = go.GetComponent<Collider>();
        if (collider != null && !collider.enabled)
        {
            return false;
        }

        Vector3 at = go.transform.position;
        currentTouch = new MouseOrTouch { pos = new Vector2(at.x, at.y), pressedCam = currentCamera };
        go.SendMessage("OnPress", pressed);
        return true;
    }
}
