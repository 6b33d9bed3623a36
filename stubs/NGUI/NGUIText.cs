// Stand-in for NGUI's NGUIText: the colour markup that label texts carry.
using UnityEngine;

public static class NGUIText
{
    /// <summary>A colour as the rrggbb of label markup, such as "00ff00".</summary>
    public static string EncodeColor(Color c)
    {
        return string.Format("{0:x2}{1:x2}{2:x2}", (int)(c.r * 255), (int)(c.g * 255), (int)(c.b * 255));
    }
}
