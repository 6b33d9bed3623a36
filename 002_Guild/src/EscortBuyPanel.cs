using Common;

/// <summary>
/// The escort's purchase panel: the type of the player's current escort (m_EscortType, from the
/// server). m_EscortMapid is the escort's map, which DailyManager checks the activity and the
/// maps against.
/// </summary>
public class EscortBuyPanel : UIScene
{
    /// <summary>The escort's map id.</summary>
    public static uint m_EscortMapid;

    static byte m_escortType;

    /// <summary>The type of the player's current escort.</summary>
    public static byte m_EscortType
    {
        get { return m_escortType; }
        set
        {
            m_escortType = value;
            EscortBuyPanel panel = UIManager.Instance.FindUISceneByType<EscortBuyPanel>();
            if (panel != null)
            {
                panel.Show();
            }
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        Show();
    }

    void Show()
    {
        transform.Find("EscortType").GetComponent<UILabel>().text = m_escortType.ToString();
    }
}
