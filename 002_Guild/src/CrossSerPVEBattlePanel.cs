using Common;

/// <summary>
/// The cross-server PvE battle's panel. While it is up it can hide the main panel (ShowMainPanel);
/// isShow tells whether it was shown for the map being entered, so that leaving the map shows the
/// main panel again and closes it.
/// </summary>
public class CrossSerPVEBattlePanel : UIScene
{
    /// <summary>Whether the panel was shown for the map being entered.</summary>
    public bool isShow;

    public static void Close()
    {
        CrossSerPVEBattlePanel panel = UIManager.Instance.FindUISceneByType<CrossSerPVEBattlePanel>();
        if (panel != null)
        {
            UIManager.Instance.CloseScene(panel, true);
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go =>
        {
            ShowMainPanel(true);
            UIManager.Instance.CloseScene(this, true);
        };
    }

    /// <summary>Shows the main panel again, or hides it.</summary>
    public void ShowMainPanel(bool show)
    {
        if (show)
        {
            UIManager.Instance.ShowAll();
        }
        else
        {
            UIManager.Instance.ShowAllExclude("MainPanel");
        }
    }
}
