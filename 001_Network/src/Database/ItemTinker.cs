using System.Collections.Generic;
using Common;

namespace Database
{
    /// <summary>
    /// A crafting recipe: what it makes (an item, equipment, a rune or an artifact, by
    /// sourceType), its quality, the career it is for and the materials it needs
    /// ({id, count} each).
    /// </summary>
    public class ItemTinker
    {
        static readonly DatasetRows<ItemTinker> m_rows = new DatasetRows<ItemTinker>("item_tinker", (q, id) =>
        {
            var row = new ItemTinker { id = id, itemid = q.RawGetInt("itemid"), Quality = q.RawGetInt("Quality"), sourceType = q.RawGetInt("sourceType"), Occupation = q.RawGetInt("Occupation") };
            DataTable need = Dataset.LoadArray("NeedItem", q);
            row.NeedItem = new Materialcost[need.GetArrayCount()];
            for (int i = 0; i < row.NeedItem.Length; i++)
            {
                row.NeedItem[i] = new Materialcost { id = need.GetTable(i).GetInteger(0), needNum = need.GetTable(i).GetInteger(1) };
            }

            return row;
        });

        public int id;
        public int itemid;
        public int Quality;
        public int sourceType;
        public int Occupation;
        public Materialcost[] NeedItem;

        public static ItemTinker Get(int id)
        {
            return m_rows.Get(id);
        }

        public static List<int> GetKeys(bool sort)
        {
            return m_rows.GetKeys();
        }
    }
}
