using Common;
using Network.Messages;

/// <summary>
/// The servants draw: the draws left (daily count 33.1) and the draw missions done (33.2), which
/// DailyManager sets from the server.
/// </summary>
public class SlaveDrawPanel : UIScene
{
    static int m_allNumber;
    static int m_mainProcess;

    /// <summary>The draws left.</summary>
    public static int m_Lottery_AllNumber
    {
        get { return m_allNumber; }
        set { m_allNumber = value; ShowCounts(); }
    }

    /// <summary>The draw missions done.</summary>
    public static int m_Lottery_MainProcess
    {
        get { return m_mainProcess; }
        set { m_mainProcess = value; ShowCounts(); }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        Show();
    }

    /// <summary>A draw's result (GS2U_LotteryResult carries no values in this client).</summary>
    public void SetLotteryResult(GS2U_LotteryResult msg)
    {
    }

    /// <summary>Shows the counts on the open panel, if there is one.</summary>
    static void ShowCounts()
    {
        SlaveDrawPanel panel = UIManager.Instance.FindUISceneByType<SlaveDrawPanel>();
        if (panel != null)
        {
            panel.Show();
        }
    }

    void Show()
    {
        transform.Find("AllNumber").GetComponent<UILabel>().text = m_allNumber.ToString();
        transform.Find("MainProcess").GetComponent<UILabel>().text = m_mainProcess.ToString();
    }
}
