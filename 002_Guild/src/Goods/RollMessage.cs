using UnityEngine;

namespace Goods
{
    /// <summary>
    /// A panel's notice line (its Label): the name and count of the goods it is given; empty
    /// for none.
    /// </summary>
    public class RollMessage : MonoBehaviour
    {
        public void SetShowInfo(GoodsInfoBase item)
        {
            string text = string.Empty;
            if (item != null)
            {
                Database.Item row = Database.Item.Get((int)item.m_id);
                Database.Equipment equip = row == null ? Database.Equipment.Get((int)item.m_id) : null;
                text = (row != null ? row.name : equip != null ? equip.name : string.Empty) + " x" + item.m_count;
            }
            transform.Find("Label").GetComponent<UILabel>().text = text;
        }
    }
}
