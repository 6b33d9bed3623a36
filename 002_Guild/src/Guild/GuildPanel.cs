namespace Guild
{
    /// <summary>
    /// The guild's main panel.
    /// </summary>
    public class GuildPanel : UIScene
    {
    }
}
