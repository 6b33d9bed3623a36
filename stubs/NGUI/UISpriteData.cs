// Stand-in for NGUI's UISpriteData: a sprite's place in its atlas; here only its size.
public class UISpriteData
{
    public string name = string.Empty;
    public int width;
    public int height;
}
