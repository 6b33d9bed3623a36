using System.Collections.Generic;
using Common;
using Network.Messages;

namespace DarkLand
{
    /// <summary>
    /// The dark land's reward panel: the items of a gift.
    /// </summary>
    public class DarkLandRewardPanel : UIScene
    {
        /// <summary>Adds the items of the gift to items (none for an unknown gift).</summary>
        public static void GetDropItemInfo(ref List<PveItem> items, int giftId)
        {
            Database.Gift gift = Database.Gift.Get(giftId);
            for (int i = 0; gift != null && i < gift.items.GetArrayCount(); i++)
            {
                DataTable item = gift.items.GetTable(i);
                items.Add(new PveItem { m_id = (short)item.GetInteger(0), m_num = (short)item.GetInteger(1) });
            }
        }
    }
}
