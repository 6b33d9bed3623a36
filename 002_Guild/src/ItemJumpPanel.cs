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
        {
            panel = UIManager.Instance.OpenScene<ItemJumpPanel>("UI/Panel/Tips/ItemJumpPanel");
        }

        panel.gameObject.SetActive(true);
        panel.from = from;
        panel.transform.Find("Name").GetComponent<UILabel>().text = ItemSet.GetName(itemId);
        return panel;
    }

    /// <summary>
    /// Whether the role has less than need of an item (or, for a negative id, of the money of
    /// that WealthType); when it has, the panel opens on it. True means short.
    /// </summary>
    public static bool CheckItemAndJump(int id, long need, params UIPanelName[] from)
    {
        long have = id < 0 ? Goods.BackpackInfoManager.GetItemNum(1, -id, true) : Goods.BackpackInfoManager.GetItemNum(0, id, false);
        if (have >= need)
        {
            return false;
        }

        ItemJump(id < 0 ? ItemSet.GetWealthyItemId((WealthType)(-id)) : id, from);
        return true;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this);
    }
}
