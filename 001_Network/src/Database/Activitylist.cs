/*
 * Gives typed, read-only access to the "activitylist" dataset in the shared UniLuax.LuaDatabase,
 * one record of integer columns plus a decoded name per key. The static constructor loads the
 * dataset on first use. Get and CacheAll build records with ReadOne and store them in m_idCache,
 * and GetKeys caches the key list in m_ids. The record cache here is a Common.DataCacheLit, and
 * Sweep hands off to its own Sweep. Reload and ClearCache empty both caches.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Database
{
    //------------------------------------------------------------
    // ACTIVITYLIST config database class
    //------------------------------------------------------------
    public class Activitylist
    {
        const string DBName = "activitylist";

        int m_id;
        int m_diamond;
        int m_exp;
        int m_gem;
        int m_goddess;
        int m_gold;
        int m_honour;
        string m_name = string.Empty;
        int m_pet;
        int m_strengthen;

        /// <summary>
        /// Runs before the first use of any static member and loads the dataset. The class is
        /// marked as auto-loaded only on success.
        /// </summary>
        static Activitylist()
        {
            if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Activitylist));
            }
        }

        public int id
        {
            get { return m_id; }
        }
        public int diamond
        {
            get { return m_diamond; }
        }
        public int exp
        {
            get { return m_exp; }
        }
        public int gem
        {
            get { return m_gem; }
        }
        public int goddess
        {
            get { return m_goddess; }
        }
        public int gold
        {
            get { return m_gold; }
        }
        public int honour
        {
            get { return m_honour; }
        }
        public string name
        {
            get { return m_name; }
        }
        public int pet
        {
            get { return m_pet; }
        }
        public int strengthen
        {
            get { return m_strengthen; }
        }
        //--------------------------------------------
        // Global
        //--------------------------------------------
        public static string DbName
        {
            get { return DBName; }
        }
        /// <summary>
        /// Exposes the live DataCacheLit, so changes made through it affect later Get calls.
        /// </summary>
        public static Common.DataCacheLit<int, Activitylist> idCacheData { get { return m_idCache; } }
        /// <summary>
        /// Touch this database class, invoke some functions (e.g. automatically load).
        /// </summary>
        public static void Touch() { }

        /// <summary>
        /// Ensure the database is loaded.
        /// </summary>
        public static bool EnsureLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }

        /// <summary>
        /// Load the database.
        /// </summary>
        public static bool Load()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }

        /// <summary>
        /// Is the database loaded?
        /// </summary>
        public static bool IsLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.IsLoaded(DBName);
        }

        /// <summary>
        /// Unload the database.
        /// </summary>
        public static bool Unload()
        {
            return UniLuax.LuaDatabase.sharedInstance.Unload(DBName);
        }

        /// <summary>
        /// Reload the database. When the database is reloaded, the cache is cleared.
        /// </summary>
        public static bool Reload()
        {
            bool ret = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
            // Drops records and keys built from the old data after the reload. The reload result
            // is returned either way.
            ClearCache();
            return ret;
        }

        /// <summary>
        /// Cache all records of the database.
        /// </summary>
        /// <returns>Returns the cached count, or 0 if something wrong.</returns>
        public static int CacheAll()
        {
            // Starting empty makes the returned count equal to the records read in this pass.
            ClearCache();
            UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
            UniLua.ILuaState lua = db.GetLuaState();
            // Restored in the finally block, which keeps the Lua stack balanced even when a record
            // fails to read.
            int oldtop = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                UniLuax.LuaDatabase.LuaTable_iForEach(lua, delegate (UniLua.ILuaState _L, int id)
                {
                    // Index -1 is the top of the stack, where the iterator places the current
                    // entry. Entries that are not tables give null and are not cached.
                    using (UniLuax.LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        var data = ReadOne(q, id);
                        if (data != null) { m_idCache.Add(id, data); }
                    }
                });
            }
            finally
            {
                db.SetLuaTop(oldtop);
            }
            return m_idCache.Count;
        }

        /// <summary>
        /// Clear the database cache.
        /// </summary>
        public static void ClearCache()
        {
            // The record cache and the key list are cleared together and rebuilt lazily.
            m_idCache.Clear(); m_ids = null;
        }

        /// <summary>
        /// Sweep the cache, and remove expired items.
        /// </summary>
        /// <returns>Returns the swept count.</returns>
        public static int Sweep(bool force = false)
        {
            // Passes force through to the cache's own Sweep and returns the count it reports.
            return m_idCache.Sweep(force);
        }

        /// <summary>
        /// Key list cached by GetKeys; null means it must be fetched again.
        /// </summary>
        static List<int> m_ids = null;
        /// <summary>
        /// Get all id-keys, if sort is true, id-keys will be sorted by (id-traits or pred)
        /// </summary>
        public static List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                // Filled once, with the sort arguments of the first caller after a clear; later
                // calls reuse it.
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            // Unsorted calls receive this shared list object. Sorted calls receive a new copy.
            var ret = m_ids;
            if (sort)
            {
                int n = m_ids.Count;
                ret = new List<int>(n);
                for (int i = 0; i < n; i++) { ret.Add(m_ids[i]); }
                // The default comparison sorts ascending; for example, 30, 10, 20 become 10, 20,
                // 30.
                if (pred == null) { ret.Sort(); }
                else { ret.Sort(pred); }
            }
            return ret;
        }

        /// <summary>
        /// Record cache keyed by id and shared by Get and CacheAll.
        /// </summary>
        static Common.DataCacheLit<int, Activitylist> m_idCache = new Common.DataCacheLit<int, Activitylist> { };

        /// <summary>
        /// Reads every column directly, with no complex-field hooks. The id comes from the key, and
        /// a value that is not a table gives null.
        /// </summary>
        static Activitylist ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                var data = new Activitylist();
                {
                    data.m_id = id;
                    data.m_diamond = q.RawGetInt("diamond");
                    data.m_exp = q.RawGetInt("exp");
                    data.m_gem = q.RawGetInt("gem");
                    data.m_goddess = q.RawGetInt("goddess");
                    data.m_gold = q.RawGetInt("gold");
                    data.m_honour = q.RawGetInt("honour");
                    // The name column is the only one decoded with Dataset.DecodeFromUtf8.
                    data.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
                    data.m_pet = q.RawGetInt("pet");
                    data.m_strengthen = q.RawGetInt("strengthen");
                }
                return data;
            }
            return null;
        }

        /// <summary>
        /// Get a record of the database by id.
        /// </summary>
        /// <param name="id">The id of a record.</param>
        /// <returns>Returns the record if found, otherwise return null.</returns>
        public static Activitylist Get(int id)
        {
            var internal_id = id;
            // Zero is never looked up and always gives null.
            if (internal_id == 0) { return null; }

            Activitylist data = null;
            // Cache lookup with true as the extra argument; a hit returns the stored record
            // without touching Lua.
            if (m_idCache.TryGetValue(internal_id, out data, true))
            {
                return data;
            }
            else
            {
                UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
                // Pushes the entry for this id and returns its stack index, which the query below
                // uses.
                int oldtop = db.PushDatasetValue(DBName, internal_id);
                UniLua.ILuaState lua = db.GetLuaState();
                // A value that is not a table is popped and gives null, and is not cached, so a
                // later call for the same id asks Lua again.
                if (!lua.IsTable(oldtop))
                {
                    lua.Remove(oldtop);
                    return null;
                }
                using (UniLuax.LuaDatabase.Query q = db.CreateQuery(oldtop))
                {
                    data = ReadOne(q, internal_id);
                    if (data != null) { m_idCache.Add(internal_id, data); return data; }
                }
            }
            return null;
        }
    }
}
