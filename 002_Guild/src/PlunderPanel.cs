using Common;
using Network.Messages;

/// <summary>
/// The escorts that can be plundered (GS2U_ReturnEscortList carries no values in this client, so
/// it has nothing to list).
/// </summary>
public class PlunderPanel : UIScene
{
    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    /// <summary>The escorts from the server (no values in this client).</summary>
    public void SetData(GS2U_ReturnEscortList msg)
    {
    }
}
