using Common;
using Network.Messages;

/// <summary>
/// The king's attributes, shown while the world war is on: the praises the player got.
/// </summary>
public class KingAttributePanel : UIScene
{
    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    protected override void Start()
    {
        PaiseNum(Singleton<PanelLogicManager>.Instance.personalityPanelLogic.praiseNum);
    }

    /// <summary>The king's data from the server (GS2U_MarrorInfoAck carries no values in this client).</summary>
    public void SetData(GS2U_MarrorInfoAck msg)
    {
    }

    /// <summary>Shows the number of praises.</summary>
    public void PaiseNum(uint num)
    {
        transform.Find("PraiseNum").GetComponent<UILabel>().text = num.ToString();
    }
}
