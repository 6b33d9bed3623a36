using Common;

namespace Guild
{
    /// <summary>
    /// The guild copies' panel; DailyManager closes it when the player enters a guild copy.
    /// </summary>
    public class GuildCopyPanel : UIScene
    {
        void Awake()
        {
            UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        }
    }
}
