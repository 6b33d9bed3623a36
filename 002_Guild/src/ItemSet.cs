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
    const string BgPath = "UI/Panel/Diamond/GoodsBg";

    /// <summary>Whether a slot is locked (shows its lock).</summary>
    public enum LockState
    {
        NoLock,
        Lock,
    }

    /// <summary>The name of the item of that id, or of the equipment where no item has it; empty for neither.</summary>
    public static string GetName(int id)
    {
        Database.Item item = Database.Item.Get(id);
        Database.Equipment equip = item == null ? Database.Equipment.Get(id) : null;
        return item != null ? item.name : equip != null ? equip.name : string.Empty;
    }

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
        {
            return null;
        }

        return SetCell(parent, new ItemInfo { m_id = (uint)id, m_count = (uint)count, isBind = bind });
    }

    /// <summary>
    /// A slot's background (its selection frame, off, and its lock) under parent, for a cell to
    /// go in; id, count and quality are of what goes in it (-1, 0, 0: nothing yet) and show nothing.
    /// </summary>
    public static GameObject SetItemBg(GameObject parent, int id, long count, int quality, LockState state)
    {
        GameObject bg = NGUITools.AddChild(parent, (GameObject)Resources.Load(BgPath));
        bg.transform.Find("Lock").gameObject.SetActive(state == LockState.Lock);
        return bg;
    }

    public static GameObject SetEquip(GameObject parent, EquipInfo equip, bool showTips = false)
    {
        return SetCell(parent, equip);
    }

    /// <summary>A cell of a piece of equipment of that id and quality; null for unknown equipment.</summary>
    public static GameObject SetEquip(GameObject parent, int id, bool showTips, bool bind, int quality)
    {
        if (Database.Equipment.Get(id) == null)
        {
            return null;
        }

        return SetCell(parent, new EquipInfo { m_id = (uint)id, m_count = 1, isBind = bind, m_quality = quality });
    }

    /// <summary>A cell of an amount of money, shown as the item that stands for it.</summary>
    public static GameObject SetWealthyItem(GameObject parent, WealthType type, long value)
    {
        return SetCell(parent, new ItemInfo { m_id = (uint)GetWealthyItemId(type), m_count = (uint)value });
    }

    /// <summary>The item that stands for a kind of money in tips and cells.</summary>
    public static int GetWealthyItemId(WealthType type)
    {
        return (int)type;
    }
}
