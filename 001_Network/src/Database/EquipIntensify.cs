using System.Collections.Generic;
using Common;

namespace Database
{
    /// <summary>
    /// A refine level of the equipment slots: the materials it costs ({id, count} each; a
    /// negative id is the money of that WealthType), and its bonuses {slot (8: all slots), prop,
    /// value, career (0 any)}.
    /// </summary>
    public class EquipIntensify
    {
        static readonly DatasetRows<EquipIntensify> m_rows = new DatasetRows<EquipIntensify>("equip_intensify", (q, id) =>
        {
            var row = new EquipIntensify { id = id, bonus = Dataset.LoadArray("bonus", q) };
            DataTable cost = Dataset.LoadArray("materialcost", q);
            row.materialcost = new Materialcost[cost.GetArrayCount()];
            for (int i = 0; i < row.materialcost.Length; i++)
            {
                row.materialcost[i] = new Materialcost { id = cost.GetTable(i).GetInteger(0), needNum = cost.GetTable(i).GetInteger(1) };
            }

            return row;
        });

        public int id;
        public Materialcost[] materialcost;
        public DataTable bonus;

        public static EquipIntensify Get(int id)
        {
            return m_rows.Get(id);
        }

        /// <summary>The levels, in order.</summary>
        public static List<int> GetKeys()
        {
            return m_rows.GetKeys();
        }
    }
}
