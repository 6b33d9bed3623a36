// Stand-in for NGUI's UISprite: the name of the sprite it shows (no art).
public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName = string.Empty;
    /// <summary>How much of a filled sprite shows, from 0 to 1.</summary>
    public float fillAmount = 1f;
}
