// Stand-in for NGUI's UIAnchor, which places a widget at a screen edge of its camera.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public Camera uiCamera;
}
