// RevivalPanel names the map row MapInfoRecord.
global using MapInfoRecord = Database.Mapsetting;
namespace Database
{
    /// <summary>
    /// A map: its shown name, its minimap, the level needed to enter, its kind (type, a TMapType,
    /// and subtype within it), whether it is for one player, the map it belongs to, and the
    /// entries a day (all, and those that give rewards).
    /// </summary>
    public class Mapsetting
    {
        static readonly DatasetRows<Mapsetting> m_rows = new DatasetRows<Mapsetting>("mapsetting", (q, id) => new Mapsetting
        {
            id = id,
            show_name = Dataset.DecodeFromUtf8(q.RawGetString("show_name")),
            useminimap = q.RawGetString("useminimap"),
            playerEnter_MinLevel = q.RawGetInt("playerEnter_MinLevel"),
            type = q.RawGetInt("type"),
            subtype = q.RawGetInt("subtype"),
            if_single = q.RawGetInt("if_single"),
            Belongto = q.RawGetInt("Belongto"),
            daily_entercount = q.RawGetInt("daily_entercount"),
            daily_effectivecount = q.RawGetInt("daily_effectivecount"),
            finish_time = q.RawGetInt("finish_time"),
        });

        public int id;
        public string show_name;
        public string useminimap;
        public int playerEnter_MinLevel;
        public int type;
        public int subtype;
        public int if_single;
        public int Belongto;
        public int daily_entercount;
        /// <summary>The entries a day that give rewards; a sweep uses one.</summary>
        public int daily_effectivecount;
        /// <summary>How long a battle on the map lasts, in seconds.</summary>
        public int finish_time;

        /// <summary>The name of the map's scene.</summary>
        public string name
        {
            get { return GetLevelName(); }
        }

        public TMapType GetMapType()
        {
            return (TMapType)type;
        }

        /// <summary>The name of the map's scene.</summary>
        public string GetLevelName()
        {
            return "map_" + id;
        }

        public static Mapsetting Get(int id)
        {
            return m_rows.Get(id);
        }

        public static Mapsetting Get(uint id)
        {
            return Get((int)id);
        }

        /// <summary>The map of that kind whose scene has that name; null when none has.</summary>
        public static Mapsetting Get(string levelName, TMapType type)
        {
            foreach (int id in m_rows.GetKeys())
            {
                Mapsetting map = Get(id);
                if (map.GetLevelName() == levelName && map.GetMapType() == type)
                {
                    return map;
                }
            }
            return null;
        }
    }
}
