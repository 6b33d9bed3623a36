using System.Collections.Generic;
using Common;

namespace Database
{
    /// <summary>
    /// A stage of the warrior trial: the map it is fought in, its boss (monster id and name), the
    /// fighting power it asks for, and the reward of its first kill (item or equipment id and
    /// count, from the table's { id, count } pairs).
    /// </summary>
    public class Warriortrial
    {
        static readonly DatasetRows<Warriortrial> m_rows = new DatasetRows<Warriortrial>("warriortrial", (q, id) => new Warriortrial
        {
            id = id,
            mapid = q.RawGetInt("mapid"),
            bossid = q.RawGetInt("bossid"),
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            attack = q.RawGetInt("attack"),
            firstkillaward = ReadAwards(Dataset.LoadArray("firstkillaward", q)),
        });

        /// <summary>An item or a piece of equipment given, and how many.</summary>
        public class Award
        {
            public int m_id;
            public int m_num;
        }

        public int id;
        public int mapid;
        public int bossid;
        public string name;
        public int attack;
        public List<Award> firstkillaward;

        static List<Award> ReadAwards(DataTable pairs)
        {
            var awards = new List<Award>();
            for (int i = 0; i < pairs.GetArrayCount(); i++)
            {
                DataTable pair = pairs.GetTable(i);
                awards.Add(new Award { m_id = pair.GetInteger(0), m_num = pair.GetInteger(1) });
            }
            return awards;
        }

        public static Warriortrial Get(int id)
        {
            return m_rows.Get(id);
        }

        public static System.Collections.Generic.List<int> GetKeys(bool sort = true)
        {
            return m_rows.GetKeys(sort);
        }
    }
}
