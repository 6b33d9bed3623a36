// Stand-in for NGUI's UISprite: the name of the sprite it shows (no art).
public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName = string.Empty;
}
