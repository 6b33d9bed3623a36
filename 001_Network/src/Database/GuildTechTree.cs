/*
 * Reads one guild skill's row as an array of its levels, cached by skill id through DatasetRows.
 * ReadLevels is the reader handed to DatasetRows; it turns each entry of the skill's table into a
 * GuildTechTree with that entry's key as its level and its preID list copied out, then returns
 * them sorted.
 */
using System.Collections.Generic;
using Common;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One level of a guild skill: its icon, cost, description and the skills it needs.
    /// </summary>
    public class GuildTechTree
    {
        static readonly DatasetRows<GuildTechTree[]> m_rows = new DatasetRows<GuildTechTree[]>("guild_tech_tree", ReadLevels);

        public int id;
        public int level;
        public int icon;
        public int consume;
        public string describe;
        public List<int> preID = new List<int>();

        /// <summary>A skill's levels, in the order of their keys.</summary>
        static GuildTechTree[] ReadLevels(LuaDatabase.Query q, int id)
        {
            var levels = new List<GuildTechTree>();
            LuaDatabase.LuaTable_iForEach(q.LuaState, (L, level) =>
            {
                // Each level's fields are read from the table at the stack top, which is the entry
                // the loop is on.
                using (LuaDatabase.Query row = LuaDatabase.sharedInstance.CreateQuery(-1))
                {
                    var data = new GuildTechTree { id = id, level = level, icon = row.RawGetInt("icon"), consume = row.RawGetInt("consume") };
                    data.describe = Dataset.DecodeFromUtf8(row.RawGetString("describe"));
                    DataTable pre = Dataset.LoadArray("preID", row);
                    for (int i = 0; i < pre.GetArrayCount(); i++)
                    {
                        data.preID.Add(pre.GetInteger(i));
                    }

                    levels.Add(data);
                }
            });
            // This makes the array ascend by level whatever order the loop visits entries in:
            // levels 3, 1, 2 come back as 1, 2, 3.
            levels.Sort((a, b) => a.level.CompareTo(b.level));
            return levels.ToArray();
        }

        public static GuildTechTree[] GetById(int id)
        {
            return m_rows.Get(id);
        }
    }
}
