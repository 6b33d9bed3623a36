using System.Collections.Generic;
using DBUtil = UniLuax.LuaDatabase;

namespace Database
{
    /// <summary>
    /// Read-only row of the "wedding_fireworkshow" dataset: a firework effect of the wedding map,
    /// its name, where it stands (X, Y, Z) and the wedding type it shows for (show, 3 for every
    /// type).
    /// </summary>
    public class WeddingFireworkshow
    {
        private const string DBName = "wedding_fireworkshow";

        private static readonly Dictionary<int, WeddingFireworkshow> m_cache = new Dictionary<int, WeddingFireworkshow>();

        public int id;
        public string name = string.Empty;
        public int show;
        public float X;
        public float Y;
        public float Z;

        /// <summary>The ids of the dataset's rows.</summary>
        public static List<int> GetKeys()
        {
            return DBUtil.sharedInstance.GetDatasetIKeys(DBName, false, null);
        }

        /// <summary>The row of this id, or null when there is none.</summary>
        public static WeddingFireworkshow Get(int id)
        {
            WeddingFireworkshow data;
            if (m_cache.TryGetValue(id, out data))
            {
                return data;
            }

            var db = DBUtil.sharedInstance;
            int top = db.GetLuaTop();
            try
            {
                int index = db.PushDatasetValue(DBName, id);
                if (!db.GetLuaState().IsTable(index))
                {
                    return null;
                }

                using (var q = db.CreateQuery(index))
                {
                    data = new WeddingFireworkshow();
                    data.id = id;
                    data.name = q.RawGetString("name") ?? string.Empty;
                    data.show = q.RawGetInt("show");
                    data.X = q.RawGetFloat("X");
                    data.Y = q.RawGetFloat("Y");
                    data.Z = q.RawGetFloat("Z");
                }
            }
            finally
            {
                db.SetLuaTop(top);
            }
            m_cache.Add(id, data);
            return data;
        }
    }
}
