// Stand-in for NGUI's UIRoot: the UI is not scaled to a screen, so a pixel is a UI unit.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public static float GetPixelSizeAdjustment(GameObject go)
    {
        return 1;
    }
}
