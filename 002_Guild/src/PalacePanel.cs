using Common;
using Network.Messages;

/// <summary>
/// The palace copy map's panel, open while the player is on it (the stage's seconds left come in
/// GS2U_CopyMapProcessCurrentScheduleSurplusSecond, which carries no values in this client).
/// </summary>
public class PalacePanel : UIScene
{
    public static PalacePanel Open()
    {
        PalacePanel panel = UIManager.Instance.FindUISceneByType<PalacePanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<PalacePanel>("UI/Panel/Palace/PalacePanel");
        }

        panel.gameObject.SetActive(true);
        return panel;
    }

    public static void Close()
    {
        PalacePanel panel = UIManager.Instance.FindUISceneByType<PalacePanel>();
        if (panel != null)
        {
            UIManager.Instance.CloseScene(panel, true);
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    /// <summary>The current stage's seconds left (no values in this client).</summary>
    public void OnNetMessage(GS2U_CopyMapProcessCurrentScheduleSurplusSecond msg)
    {
    }
}
