using Common;
using Goods;
using UnityEngine;

/// <summary>
/// A goods cell (the GoodsNode prefab): the item's icon and count.
/// </summary>
public class GoodsNodeInfo : MonoBehaviour
{
    /// <summary>
    /// Shows the goods (or, when none are given, those held on the cell); onClick, when given,
    /// is what a click on the cell runs.
    /// </summary>
    public void UpdateData(GoodsInfoBase info, UIEventListener.VoidDelegate onClick)
    {
        if (info == null)
        {
            info = UICustomDataHolder.Get(gameObject).data as GoodsInfoBase;
        }

        Database.Item item = info == null ? null : Database.Item.Get((int)info.m_id);
        UIResourPath.SetAllIcon(ResourceType.Item, transform.Find("Icon").GetComponent<UISprite>(), item == null ? string.Empty : item.iconPath.ToString());
        transform.Find("Num").GetComponent<UILabel>().text = info == null || info.m_count <= 1 ? string.Empty : info.m_count.ToString();
        if (onClick != null)
        {
            UIEventListener.Get(gameObject).onClick = onClick;
        }
    }

    /// <summary>Shows the goods held on the cell.</summary>
    public void UpdateData()
    {
        UpdateData(null, null);
    }
}
