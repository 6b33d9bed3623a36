using Goods;
using UnityEngine;

/// <summary>
/// Writes what something costs into a label, red when the role has too little.
/// </summary>
public static class UILabelTool
{
    /// <summary>The cost in an item (id) or, for a negative id, in money (minus the WealthType); true when the role has enough.</summary>
    public static bool SetMaterial(UILabel label, int id, long need)
    {
        return id < 0 ? SetMaterial(label, (WealthType)(-id), need) : Show(label, BackpackInfoManager.GetItemNum(0, id, false), need, true);
    }

    public static bool SetMaterial(UILabel label, WealthType type, long need)
    {
        return Show(label, BackpackInfoManager.GetItemNum(1, (int)type, true), need, false);
    }

    /// <summary>Shows "have/need" for items and the amount for money.</summary>
    static bool Show(UILabel label, long have, long need, bool withHave)
    {
        bool enough = have >= need;
        label.text = withHave ? have + "/" + need : need.ToString();
        label.color = enough ? Color.white : Color.red;
        return enough;
    }
}
