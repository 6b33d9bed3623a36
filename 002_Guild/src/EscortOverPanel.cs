using Common;
using Network.Messages;

/// <summary>
/// An escort's end: opened when the server sends the escort's result (GS2U_EscortResult carries
/// no values in this client).
/// </summary>
public class EscortOverPanel : UIScene
{
    public static EscortOverPanel Open(GS2U_EscortResult msg)
    {
        EscortOverPanel panel = UIManager.Instance.FindUISceneByType<EscortOverPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<EscortOverPanel>("UI/Panel/Escort/EscortOverPanel");
        }

        panel.gameObject.SetActive(true);
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
