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
                text = ItemSet.GetName((int)item.m_id) + " x" + item.m_count;
            }
            transform.Find("Label").GetComponent<UILabel>().text = text;
        }
    }
}
