// Stand-in for NGUI's UITexture: the texture it shows (not drawn).
using UnityEngine;

public class UITexture : UIWidget
{
    public Texture2D mainTexture;
}
