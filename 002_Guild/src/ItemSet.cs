using Common;
using Goods;
using UICommon;
using UnityEngine;

/// <summary>
/// Puts a goods cell (the GoodsNode prefab) under an object, showing an item, a piece of
/// equipment or money.
/// </summary>
public static class ItemSet
{
    const string CellPath = "UI/Panel/Diamond/GoodsNode";

    static GameObject SetCell(GameObject parent, GoodsInfoBase info)
    {
        GameObject cell = NGUITools.AddChild(parent, (GameObject)Resources.Load(CellPath));
        UICustomDataHolder.Get(cell).data = info;
        cell.GetComponent<GoodsNodeInfo>().UpdateData(info, null);
        return cell;
    }

    /// <summary>A cell of an item; null for an unknown item.</summary>
    public static GameObject SetItem(GameObject parent, int id, long count, bool bind, bool showTips = true)
    {
        if (Database.Item.Get(id) == null)
            return null;
        return SetCell(parent, new ItemInfo { m_id = (uint)id, m_count = (uint)count, isBind = bind });
    }

    public static GameObject SetEquip(GameObject parent, EquipInfo equip, bool showTips = false)
    {
        return SetCell(parent, equip);
    }

    /// <summary>The item that stands for a kind of money in tips and cells.</summary>
    public static int GetWealthyItemId(WealthType type)
    {
        return (int)type;
    }
}
