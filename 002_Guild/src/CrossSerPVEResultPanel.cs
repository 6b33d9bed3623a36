using Common;

/// <summary>
/// The cross-server PvE battle's result; it closes when the player leaves the battle's map.
/// </summary>
public class CrossSerPVEResultPanel : UIScene
{
    public static void Close()
    {
        CrossSerPVEResultPanel panel = UIManager.Instance.FindUISceneByType<CrossSerPVEResultPanel>();
        if (panel != null)
        {
            UIManager.Instance.CloseScene(panel, true);
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
