using Common;

/// <summary>
/// The boss battle ranking: the player's place (m_myRank) and the damage they did to the boss
/// (m_myHurt), both kept by DailyManager from the server.
/// </summary>
public class BossBattleRankPanel : UIScene
{
    /// <summary>The player's damage to the boss; UpdateMyHurt shows it.</summary>
    public static int m_myHurt;
    /// <summary>The player's place in the damage ranking; UpdateMyRank shows it.</summary>
    public static int m_myRank;

    public static BossBattleRankPanel Open()
    {
        BossBattleRankPanel panel = UIManager.Instance.FindUISceneByType<BossBattleRankPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<BossBattleRankPanel>("UI/Panel/BossBattle/BossBattleRankPanel");
        }

        panel.gameObject.SetActive(true);
        UpdateMyRank();
        UpdateMyHurt();
        return panel;
    }

    /// <summary>Shows m_myRank on the open panel, if there is one.</summary>
    public static void UpdateMyRank()
    {
        BossBattleRankPanel panel = UIManager.Instance.FindUISceneByType<BossBattleRankPanel>();
        if (panel != null)
        {
            panel.transform.Find("MyRank").GetComponent<UILabel>().text = m_myRank.ToString();
        }
    }

    /// <summary>Shows m_myHurt on the open panel, if there is one.</summary>
    public static void UpdateMyHurt()
    {
        BossBattleRankPanel panel = UIManager.Instance.FindUISceneByType<BossBattleRankPanel>();
        if (panel != null)
        {
            panel.transform.Find("MyHurt").GetComponent<UILabel>().text = m_myHurt.ToString();
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
