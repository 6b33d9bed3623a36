using Common;

/// <summary>
/// Where an item the player lacks can be had: its name, and the panels the player came from.
/// </summary>
public class ItemJumpPanel : UIScene
{
    public UIPanelName[] from;

    public static ItemJumpPanel ItemJump(int itemId, params UIPanelName[] from)
    {
        ItemJumpPanel panel = UIManager.Instance.FindUISceneByType<ItemJumpPanel>();
        if (panel == null)
            panel = UIManager.Instance.OpenScene<ItemJumpPanel>("UI/Panel/Tips/ItemJumpPanel");
        panel.gameObject.SetActive(true);
        panel.from = from;
        Database.Item item = Database.Item.Get(itemId);
        panel.transform.Find("Name").GetComponent<UILabel>().text = item == null ? string.Empty : item.name;
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this);
    }
}
