using Common;
using Network.Messages;

/// <summary>
/// The servants lottery: the free and the total draws of the day, with gold and with diamonds
/// (daily counts 33.3 to 33.6, which DailyManager sets from the server).
/// </summary>
public class ForServantsPanel : UIScene
{
    static int s_goldFree;
    static int s_diamondFree;
    static int s_goldTotal;
    static int s_diamondTotal;

    /// <summary>The free draws with gold.</summary>
    public static int DailySubType_Lottery_GoldFreeNumber
    {
        get { return s_goldFree; }
        set { s_goldFree = value; ShowCounts(); }
    }

    /// <summary>The free draws with diamonds.</summary>
    public static int DailySubType_Lottery_DiamondFreeNumber
    {
        get { return s_diamondFree; }
        set { s_diamondFree = value; ShowCounts(); }
    }

    /// <summary>All draws with gold.</summary>
    public static int DailySubType_Lottery_GoldTotalNumber
    {
        get { return s_goldTotal; }
        set { s_goldTotal = value; ShowCounts(); }
    }

    /// <summary>All draws with diamonds.</summary>
    public static int DailySubType_Lottery_DiamondTotalNumber
    {
        get { return s_diamondTotal; }
        set { s_diamondTotal = value; ShowCounts(); }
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
            panel.Show();
    }

    void Show()
    {
        transform.Find("GoldFreeNumber").GetComponent<UILabel>().text = s_goldFree.ToString();
        transform.Find("DiamondFreeNumber").GetComponent<UILabel>().text = s_diamondFree.ToString();
        transform.Find("GoldTotalNumber").GetComponent<UILabel>().text = s_goldTotal.ToString();
        transform.Find("DiamondTotalNumber").GetComponent<UILabel>().text = s_diamondTotal.ToString();
    }
}
