namespace HUD
{
    /// <summary>The overlay of texts that follow the world's characters; it stays open when other panels close.</summary>
    public class TextFollowPanel : UIScene
    {
    }
}
