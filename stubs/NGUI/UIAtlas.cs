// Stand-in for NGUI's UIAtlas, the texture that sprites are cut from (no art here).
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
