using Common;
using Network.Messages;

/// <summary>
/// The servants lottery: the free and the total draws of the day, with gold and with diamonds
/// (daily counts 33.3 to 33.6, which DailyManager sets from the server).
/// </summary>
public class ForServantsPanel : UIScene
{
    static int m_goldFree;
    static int m_diamondFree;
    static int m_goldTotal;
    static int m_diamondTotal;

    /// <summary>The free draws with gold.</summary>
    public static int DailySubType_Lottery_GoldFreeNumber
    {
        get { return m_goldFree; }
        set { m_goldFree = value; ShowCounts(); }
    }

    /// <summary>The free draws with diamonds.</summary>
    public static int DailySubType_Lottery_DiamondFreeNumber
    {
        get { return m_diamondFree; }
        set { m_diamondFree = value; ShowCounts(); }
    }

    /// <summary>All draws with gold.</summary>
    public static int DailySubType_Lottery_GoldTotalNumber
    {
        get { return m_goldTotal; }
        set { m_goldTotal = value; ShowCounts(); }
    }

    /// <summary>All draws with diamonds.</summary>
    public static int DailySubType_Lottery_DiamondTotalNumber
    {
        get { return m_diamondTotal; }
        set { m_diamondTotal = value; ShowCounts(); }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        Show();
    }

    /// <summary>The lottery's destiny star (GS2U_DestinyStar carries no values in this client).</summary>
    public void SetDestinyStar(GS2U_DestinyStar msg)
    {
    }

    /// <summary>The lottery's money (GS2U_LotteryMoney carries no values in this client).</summary>
    public void SetLotteryMoney(GS2U_LotteryMoney msg)
    {
    }

    /// <summary>The lottery's notes (GS2U_LotteryNote carries no values in this client).</summary>
    public void SetLotteryNote(GS2U_LotteryNote msg)
    {
    }

    /// <summary>Shows the counts on the open panel, if there is one.</summary>
    static void ShowCounts()
    {
        ForServantsPanel panel = UIManager.Instance.FindUISceneByType<ForServantsPanel>();
        if (panel != null)
        {
            panel.Show();
        }
    }

    void Show()
    {
        transform.Find("GoldFreeNumber").GetComponent<UILabel>().text = m_goldFree.ToString();
        transform.Find("DiamondFreeNumber").GetComponent<UILabel>().text = m_diamondFree.ToString();
        transform.Find("GoldTotalNumber").GetComponent<UILabel>().text = m_goldTotal.ToString();
        transform.Find("DiamondTotalNumber").GetComponent<UILabel>().text = m_diamondTotal.ToString();
    }
}
