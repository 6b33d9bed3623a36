// Stand-in for NGUI's UIWidget: the base of the drawn widgets; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
}
