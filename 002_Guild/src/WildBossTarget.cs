/*
 * Shows and hides the world boss target panel. OPen reuses the scene already present or loads it
 * from its prefab and activates it, and both Close and the panel's close button close it through
 * UIManager.
 */
using Common;
using Network.Messages;

/// <summary>
/// The world boss target, shown while the server says so (GS2U_NoticeWildBossTarget).
/// </summary>
public class WildBossTarget : UIScene
{
    public static WildBossTarget OPen(GS2U_NoticeWildBossTarget msg)
    {
        WildBossTarget panel = UIManager.Instance.FindUISceneByType<WildBossTarget>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<WildBossTarget>("UI/Panel/WildBoss/WildBossTarget");
        }

        panel.gameObject.SetActive(true);
        return panel;
    }

    public static void Close()
    {
        WildBossTarget panel = UIManager.Instance.FindUISceneByType<WildBossTarget>();
        // With no panel present Close does nothing, so it can be called whether or not one is
        // shown.
        if (panel != null)
        {
            UIManager.Instance.CloseScene(panel, true);
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
