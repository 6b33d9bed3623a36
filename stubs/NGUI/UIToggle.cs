// Stand-in for NGUI's UIToggle: a check box; a click turns it over.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    public bool value;

    void OnClick()
    {
        value = !value;
    }
}
