using Common;

/// <summary>
/// The world war's end: opened when the server says the world war is over (GS2U_ActivityEnd).
/// </summary>
public class KingWarWorldOverPanel : UIScene
{
    public static KingWarWorldOverPanel Open()
    {
        KingWarWorldOverPanel panel = UIManager.Instance.FindUISceneByType<KingWarWorldOverPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<KingWarWorldOverPanel>("UI/Panel/KingWarWorld/KingWarWorldOverPanel");
        }

        panel.gameObject.SetActive(true);
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
