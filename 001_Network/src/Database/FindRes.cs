/*
 * Exposes the "find_res" Lua dataset as read-only rows keyed by integer id, with nine integer
 * columns, a name string and one array column. Rows reach the static id cache one at a time
 * through Get or all at once through CacheAll, both via ReadOne. GetKeys keeps its own key list.
 * ReadOne copies the scalar columns directly, then calls the type_number hook from FindResEx,
 * which ends up in LoadComplextype_number.
 */
using Common;
using System.Collections.Generic;

namespace Database
{
    public class FindRes
    {
        #region Basic
        const string DBName = "find_res";
        
        int m_id;
        int m_ac_id;
        int m_Diamonds_find;
        int m_ext_item;
        int m_lvl_e;
        int m_lvl_s;
        int m_max_times;
        /// <summary>
        /// Starts as an empty string; ReadOne overwrites it with the decoded name.
        /// </summary>
        string m_name = string.Empty;
        int m_open_level;
        int m_reward_exp;
        int m_use_diamond;
        static List<int> m_ids = null;
        /// <summary>
        /// Shared cache of built rows; idCacheData returns this same dictionary.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, FindRes> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, FindRes>();
        
        #region PublicProps
        public int id { get { return m_id; } }
        public int ac_id { get { return m_ac_id; } }
        public int Diamonds_find { get { return m_Diamonds_find; } }
        public int ext_item { get { return m_ext_item; } }
        public int lvl_e { get { return m_lvl_e; } }
        public int lvl_s { get { return m_lvl_s; } }
        public int max_times { get { return m_max_times; } }
        public string name { get { return m_name; } }
        public int open_level { get { return m_open_level; } }
        public int reward_exp { get { return m_reward_exp; } }
        public int use_diamond { get { return m_use_diamond; } }
        #endregion
        
        /// <summary>
        /// Loading happens once, when the type is first used, and only a successful Load is
        /// reported to DBLoadedItems.
        /// </summary>
        static FindRes()
        {
            if(UniLuax.LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(FindRes));
        }
        
        public static string DbName { get { return DBName; } }
        public static Common.Collections.Generic.Lit.Dictionary<int, FindRes> idCacheData
        {
            get { return m_idCache; }
        }
        
        /// <summary>
        /// No body; calling it only runs the static constructor if the type has not been
        /// initialised yet.
        /// </summary>
        public static void Touch()
        {
        }

        public static bool EnsureLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }

        public static bool Load()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }
        
        public static bool IsLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.IsLoaded(DBName);
        }
                
        public static bool Unload()
        {
            return UniLuax.LuaDatabase.sharedInstance.Unload(DBName);
        }
        
        /// <summary>
        /// ClearCache runs whatever Reload returns, dropping both the row cache and the key list.
        /// </summary>
        public static bool Reload()
        {
            var reloaded = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            return reloaded;
        }
        
        public static int CacheAll()
        {
            ClearCache();
            var db = UniLuax.LuaDatabase.sharedInstance;
            UniLua.ILuaState state = db.GetLuaState();
            // Saved so that the finally block can remove the dataset and iteration leftovers from
            // the Lua stack.
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                UniLuax.LuaDatabase.LuaTable_iForEach(state, (state_, id)=>{
                    using (var q = db.CreateQuery(-1))
                    {
                        var newData = ReadOne(q, id);
                        if (newData != null)
                            m_idCache.Add(id, newData);

                    }
                });
            }
            finally
            {
                db.SetLuaTop(top);
            }
            
            return m_idCache.Count;
        }
        
        public static void ClearCache()
        {
            m_idCache.Clear();
            m_ids = null;
        }
        
        public static int Sweep(bool force = false)
        {
            return 0;
        }
        
        /// <summary>
        /// The first call decides how m_ids is fetched, and later calls reuse it. Unsorted requests
        /// get the cached list itself and sorted requests get a fresh sorted copy, so a custom pred
        /// applies only to that copy.
        /// </summary>
        public static List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null)
        {
            if (m_ids == null)
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            if (sort)
            {
                int count = FindRes.m_ids.Count;
				List<int> list = new List<int>(count);
				for (int i = 0; i < count; i++)
				{
					list.Add(FindRes.m_ids[i]);
				}
				if (pred == null)
				{
					list.Sort();
				}
				else
				{
					list.Sort(pred);
				}
				return list;
            }
            return m_ids;
        }
        #endregion // Basic

        #region Read
        /// <summary>
        /// Scalar columns are read by key with RawGetInt. The name goes through
        /// Dataset.DecodeFromUtf8 before it is stored.
        /// </summary>
        static FindRes ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            if(q.IsTable())
            {
                var o = new FindRes();
                o.m_id = id;
                // inline simple fields and arrays
                o.m_ac_id = q.RawGetInt("ac_id");
                o.m_Diamonds_find = q.RawGetInt("Diamonds_find");
                o.m_ext_item = q.RawGetInt("ext_item");
                o.m_lvl_e = q.RawGetInt("lvl_e");
                o.m_lvl_s = q.RawGetInt("lvl_s");
                o.m_max_times = q.RawGetInt("max_times");
                o.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
                o.m_open_level = q.RawGetInt("open_level");
                o.m_reward_exp = q.RawGetInt("reward_exp");
                o.m_use_diamond = q.RawGetInt("use_diamond");
                
                // inline complex fields and arrays

                if(FindResEx.onLoadComplexField_type_number!=null)
                    FindResEx.onLoadComplexField_type_number(o, q); // type_number

                return o;
            }            
            return null;
        }
        
        /// <summary>
        /// A zero id returns null at once. A cached row comes back as the same object; otherwise
        /// the row is pushed, read, added to the cache and returned.
        /// </summary>
        public static FindRes Get(int id)
        {
            if (id == 0)
                return null;
            FindRes cached;
            if (m_idCache.TryGetValue(id, out cached))
                return cached;
            
            var db = UniLuax.LuaDatabase.sharedInstance;
            int tableIdx = db.PushDatasetValue(DBName, id);
            var state = db.GetLuaState();
            // A non-table value is taken off the stack with Remove and gives null, and nothing is
            // cached for that id.
            if (state.IsTable(tableIdx))
            {
                using (var q = db.CreateQuery(tableIdx))
                {            
                    var o = ReadOne(q, id);
                    if (o != null)
                    {
                        m_idCache.Add(id, o);
                        return o;
                    }
                }
            }
            else
                state.Remove(tableIdx);
            return null;
        }

        #endregion // Read

        #region ComplexFields

        Common.DataTable m_type_number;

        public Common.DataTable type_number { get { return m_type_number; } }

        /// <summary>
        /// Stores the result of Dataset.LoadArray for type_number without any check, so the field
        /// holds whatever LoadArray returns for this row.
        /// </summary>
        public static void LoadComplextype_number(FindRes data, UniLuax.LuaDatabase.Query q)
        {
            data.m_type_number = Dataset.LoadArray("type_number", q);
        }

        #endregion // ComplexFields
    }
}
