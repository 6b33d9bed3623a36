// Stand-in for NGUI's UIPanel: its clipping region (x, y, width, height), kept.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public Vector4 baseClipRegion;
}
