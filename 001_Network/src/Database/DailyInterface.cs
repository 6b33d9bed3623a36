using Common;
namespace Database
{
    /// <summary>
    /// A daily activity of the daily list (by DailyType): the level it opens at, the tries a day, the NPC it is talked to at, the map and point {x, z} it is found at, its maps {minimum level (-1: any), map id}, whether its entry glows, what opens it (PlayMethod.OPEN_CONDITION_*) with its parameter, and its place in the list.
    /// </summary>
    public class DailyInterface
    {
        static readonly DatasetRows<DailyInterface> m_rows = new DatasetRows<DailyInterface>("daily_interface", (q, id) => new DailyInterface
        {
            id = id,
            level = q.RawGetInt("level"),
            num = q.RawGetInt("num"),
            npcid = q.RawGetInt("npcid"),
            lookup_mapid = q.RawGetInt("lookup_mapid"),
            coordinate = Dataset.LoadArray("coordinate", q),
            mapid = Dataset.LoadArray("mapid", q),
            needVfx = q.RawGetInt("needVfx"),
            openconditions = q.RawGetInt("openconditions"),
            parameter = q.RawGetInt("parameter"),
            sortId = q.RawGetInt("sortId"),
        });

        public int id;
        public int level;
        public int num;
        public int npcid;
        public int lookup_mapid;
        public DataTable coordinate;
        public DataTable mapid;
        public int needVfx;
        public int openconditions;
        public int parameter;
        public int sortId;

        public static DailyInterface Get(int id)
        {
            return m_rows.Get(id);
        }

        public static System.Collections.Generic.List<int> GetKeys()
        {
            return m_rows.GetKeys();
        }

        /// <summary>Reads the dataset (its rows are also read on first use).</summary>
        public static void EnsureLoaded()
        {
            GetKeys();
        }
    }
}
