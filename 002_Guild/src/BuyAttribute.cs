using Common;

/// <summary>
/// The attribute purchase panel, open on the world war's and the escort's maps: its content
/// (shown when opened with expand) and the type of the player's escort (0 on the world war's map).
/// </summary>
public class BuyAttribute : UIScene
{
    public static BuyAttribute Open(bool expand, int escortType)
    {
        BuyAttribute panel = UIManager.Instance.FindUISceneByType<BuyAttribute>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<BuyAttribute>("UI/Panel/BuyAttribute/BuyAttribute");
        }

        panel.gameObject.SetActive(true);
        panel.transform.Find("Content").gameObject.SetActive(expand);
        panel.transform.Find("EscortType").GetComponent<UILabel>().text = escortType.ToString();
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
