using System.Collections.Generic;
using Common;
using UniLuax;

namespace Database
{
    /// <summary>
    /// A tier of a rune suit: how many runes of the suit it takes (Num) and the properties it
    /// gives, each {property id, value, calc type}.
    /// </summary>
    public class RuneSuite
    {
        static readonly DatasetRows<List<RuneSuite>> m_rows = new DatasetRows<List<RuneSuite>>("rune_suite", ReadTiers);

        public int Num;
        public List<int[]> Property = new List<int[]>();

        static List<RuneSuite> ReadTiers(LuaDatabase.Query q, int id)
        {
            var tiers = new List<RuneSuite>();
            LuaDatabase.LuaTable_iForEach(q.LuaState, (L, index) =>
            {
                using (LuaDatabase.Query row = LuaDatabase.sharedInstance.CreateQuery(-1))
                {
                    var tier = new RuneSuite { Num = row.RawGetInt("Num") };
                    DataTable props = Dataset.LoadArray("Property", row);
                    for (int i = 0; i < props.GetArrayCount(); i++)
                    {
                        DataTable p = props.GetTable(i);
                        tier.Property.Add(new[] { p.GetInteger(0), p.GetInteger(1), p.GetInteger(2) });
                    }
                    tiers.Add(tier);
                }
            });
            tiers.Sort((a, b) => a.Num.CompareTo(b.Num));
            return tiers;
        }

        /// <summary>The suit's tiers, fewest runes first; null for an unknown suit.</summary>
        public static List<RuneSuite> GetById(int id)
        {
            return m_rows.Get(id);
        }
    }
}
