using Common;
using Network.Messages;

/// <summary>
/// The battlefield's panel, open on a battlefield map: the player's place and kill count.
/// </summary>
public class BattlePanel : UIScene
{
    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    /// <summary>Shows the player's place and kill count.</summary>
    public void SetData(GS2U_KillPlayerNumber msg)
    {
        transform.Find("SortNumber").GetComponent<UILabel>().text = msg.m_sortNumber.ToString();
        SetKillNum((int)msg.m_killNumber);
    }

    /// <summary>Shows the player's kill count.</summary>
    public void SetKillNum(int count)
    {
        transform.Find("KillNumber").GetComponent<UILabel>().text = count.ToString();
    }
}
