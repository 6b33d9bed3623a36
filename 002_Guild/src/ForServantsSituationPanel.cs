using Common;
using Network.Messages;

/// <summary>
/// The servants lottery's notes (who drew what); GS2U_LotteryNote carries no values in this
/// client, so it has nothing to list.
/// </summary>
public class ForServantsSituationPanel : UIScene
{
    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    /// <summary>The lottery's notes (GS2U_LotteryNote carries no values in this client).</summary>
    public void SetLotteryNote(GS2U_LotteryNote msg)
    {
    }
}
