// Stand-in for NGUI's UIInput: an input field's typed value.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public string value = string.Empty;
}
