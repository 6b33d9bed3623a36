/*
 * Exposes the "gembox_info" Lua dataset as read-only rows keyed by integer id, each with one
 * string column and two integer columns. Get reads a single row on demand and CacheAll reads them
 * all, both through ReadOne into the shared static id cache. GetKeys keeps the key list separate
 * from the rows. ReadOne reads only scalar columns and calls no loader hooks.
 */
using Common;
using System.Collections.Generic;

namespace Database
{
    public class GemboxInfo
    {
        #region Basic
        const string DBName = "gembox_info";
        
        int m_id;
        /// <summary>
        /// Starts empty; ReadOne replaces it with the RawGetString result as is, without the UTF-8
        /// decoding step that FindRes applies to its name.
        /// </summary>
        string m_gem_black = string.Empty;
        int m_gem_show;
        int m_gem_type;
        static List<int> m_ids = null;
        static Common.Collections.Generic.Lit.Dictionary<int, GemboxInfo> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, GemboxInfo>();
        
        #region PublicProps
        public int id { get { return m_id; } }
        public string gem_black { get { return m_gem_black; } }
        public int gem_show { get { return m_gem_show; } }
        public int gem_type { get { return m_gem_type; } }
        #endregion
        
        /// <summary>
        /// Runs on first use of the type. It loads the dataset and marks it in DBLoadedItems only
        /// when Load succeeds.
        /// </summary>
        static GemboxInfo()
        {
            if(UniLuax.LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(GemboxInfo));
        }
        
        public static string DbName { get { return DBName; } }
        public static Common.Collections.Generic.Lit.Dictionary<int, GemboxInfo> idCacheData
        {
            get { return m_idCache; }
        }
        
        /// <summary>
        /// The body is empty; calling it forces type initialisation and so the load above.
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
        /// Both caches are dropped after the reload, whatever its result.
        /// </summary>
        public static bool Reload()
        {
            var reloaded = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            return reloaded;
        }
        
        /// <summary>
        /// Returns how many table entries produced rows; the cache is emptied first.
        /// </summary>
        public static int CacheAll()
        {
            ClearCache();
            var db = UniLuax.LuaDatabase.sharedInstance;
            UniLua.ILuaState state = db.GetLuaState();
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
                // Puts the Lua stack back to its saved height even when an entry read fails.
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
        /// With sort false, the cached list is returned by reference. With sort true, a sorted copy
        /// is built: a cached [7, 3, 5] with pred (a, b) =&gt; b - a gives [7, 5, 3].
        /// </summary>
        public static List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null)
        {
            if (m_ids == null)
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            if (sort)
            {
                int count = GemboxInfo.m_ids.Count;
				List<int> list = new List<int>(count);
				for (int i = 0; i < count; i++)
				{
					list.Add(GemboxInfo.m_ids[i]);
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
        /// Returns null unless the query is on a table.
        /// </summary>
        static GemboxInfo ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            if(q.IsTable())
            {
                var o = new GemboxInfo();
                o.m_id = id;
                // inline simple fields and arrays
                o.m_gem_black = q.RawGetString("gem_black");
                o.m_gem_show = q.RawGetInt("gem_show");
                o.m_gem_type = q.RawGetInt("gem_type");
                
                // inline complex fields and arrays

                return o;
            }            
            return null;
        }
        
        /// <summary>
        /// Id 0 gives null straight away, so Get never looks it up.
        /// </summary>
        public static GemboxInfo Get(int id)
        {
            if (id == 0)
                return null;
            GemboxInfo cached;
            if (m_idCache.TryGetValue(id, out cached))
                return cached;
            
            var db = UniLuax.LuaDatabase.sharedInstance;
            int tableIdx = db.PushDatasetValue(DBName, id);
            var state = db.GetLuaState();
            // Anything other than a table is removed from the stack, and the method returns null.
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
    }
}
