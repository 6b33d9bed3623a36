/*
 * The guild mission map's panel, as one instance: Open finds it or loads it from its prefab and
 * shows it, and Close closes it only when one is found, so calling it with none open does nothing.
 */
using Common;

namespace Guild
{
    /// <summary>
    /// The guild mission map's panel, open while the player is on a guild mission map.
    /// </summary>
    public class GuildMissionPanel : UIScene
    {
        public static GuildMissionPanel Open()
        {
            GuildMissionPanel panel = UIManager.Instance.FindUISceneByType<GuildMissionPanel>();
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<GuildMissionPanel>("UI/Panel/Guild/GuildMissionPanel");
            }

            panel.gameObject.SetActive(true);
            return panel;
        }

        public static void Close()
        {
            GuildMissionPanel panel = UIManager.Instance.FindUISceneByType<GuildMissionPanel>();
            if (panel != null)
            {
                // The second argument is the same one that the close button passes.
                UIManager.Instance.CloseScene(panel, true);
            }
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        }
    }
}
