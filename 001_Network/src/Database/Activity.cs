/*
 * Gives typed, read-only access to the "activity" dataset in the shared UniLuax.LuaDatabase, one
 * object per integer key. The static constructor loads the dataset on first use. Get and CacheAll
 * read entries through ReadOne and keep the records in the static m_idCache, while GetKeys caches
 * the key list in m_ids. ReadOne copies the plain columns and then runs whichever of the
 * starttime, stage and mapidlist hooks in ActivityEx are not null. ClearCache and Reload drop both
 * caches together.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Database
{
    //------------------------------------------------------------
    // ACTIVITY config database class
    //------------------------------------------------------------
    public class Activity
    {
        const string DBName = "activity";

        int m_id;
        int m_awardlist;
        int m_condition;
        int m_cycletime;
        int m_cycletype;
        int m_lenghtime;
        string m_name = string.Empty;
        int m_type;
        /// <summary>
        /// Array from the starttime column, set through the ActivityEx hook during ReadOne and
        /// exposed by the starttime property.
        /// </summary>
        Common.DataTable m_starttime;

        /// <summary>
        /// Runs before the first use of any static member, so touching the class loads the dataset.
        /// It is marked as auto-loaded only when Load returns true.
        /// </summary>
        static Activity()
        {
            if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Activity));
            }
        }

        public int id
        {
            get { return m_id; }
        }
        public int awardlist
        {
            get { return m_awardlist; }
        }
        public int condition
        {
            get { return m_condition; }
        }
        public int cycletime
        {
            get { return m_cycletime; }
        }
        public int cycletype
        {
            get { return m_cycletype; }
        }
        public int lenghtime
        {
            get { return m_lenghtime; }
        }
        public string name
        {
            get { return m_name; }
        }
        public int type
        {
            get { return m_type; }
        }
        //--------------------------------------------
        // Global
        //--------------------------------------------
        public static string DbName
        {
            get { return DBName; }
        }
        /// <summary>
        /// Exposes the live cache rather than a copy.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, Activity> idCacheData { get { return m_idCache; } }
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
            // Clears cached records and keys so that nothing built from the old data is served
            // after the reload.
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
            // The finally block sets the stack back to this height, even if reading an entry
            // throws.
            int oldtop = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                UniLuax.LuaDatabase.LuaTable_iForEach(lua, delegate (UniLua.ILuaState _L, int id)
                {
                    // The iterator leaves each entry on top of the stack, at index -1. Entries
                    // that are not tables give null and are skipped.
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
            // Records and the key list are dropped together, and each is rebuilt on its next use.
            m_idCache.Clear(); m_ids = null;
        }

        /// <summary>
        /// Sweep the cache, and remove expired items.
        /// </summary>
        /// <returns>Returns the swept count.</returns>
        public static int Sweep(bool force = false)
        {
            // The dictionary cache has no expiry, so the result is 0.
            return 0;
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
                // Filled once, with the sort arguments of the first caller after a clear.
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            // Unsorted calls get this shared list object, so they must not change it. Sorted calls
            // get a copy sorted in ascending order or by pred.
            var ret = m_ids;
            if (sort)
            {
                int n = m_ids.Count;
                ret = new List<int>(n);
                for (int i = 0; i < n; i++) { ret.Add(m_ids[i]); }
                if (pred == null) { ret.Sort(); }
                else { ret.Sort(pred); }
            }
            return ret;
        }

        /// <summary>
        /// Record cache keyed by id, shared by Get and CacheAll. Every caller receives the same
        /// instance for a given id.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, Activity> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Activity> { };

        /// <summary>
        /// Takes the id from the key rather than from a column. A value that is not a table gives
        /// null.
        /// </summary>
        static Activity ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                var data = new Activity();
                {
                    data.m_id = id;
                    data.m_awardlist = q.RawGetInt("awardlist");
                    data.m_condition = q.RawGetInt("condition");
                    data.m_cycletime = q.RawGetInt("cycletime");
                    data.m_cycletype = q.RawGetInt("cycletype");
                    data.m_lenghtime = q.RawGetInt("lenghtime");
                    // Only the name column is decoded with Dataset.DecodeFromUtf8; the rest are
                    // read as integers.
                    data.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
                    data.m_type = q.RawGetInt("type");
                }
                if (ActivityEx.onLoadComplexField_starttime != null)
                {
                    ActivityEx.onLoadComplexField_starttime(data, q);
                }
                // The stage and mapidlist hooks are null in ActivityEx, so these two blocks are
                // skipped and no field is set for those columns.
                if (ActivityEx.onLoadComplexField_stage != null)
                {
                    ActivityEx.onLoadComplexField_stage(data, q);
                }
                if (ActivityEx.onLoadComplexField_mapidlist != null)
                {
                    ActivityEx.onLoadComplexField_mapidlist(data, q);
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
        public static Activity Get(int id)
        {
            var internal_id = id;
            // Zero is never looked up and always gives null.
            if (internal_id == 0) { return null; }

            Activity data = null;
            if (m_idCache.TryGetValue(internal_id, out data))
            {
                return data;
            }
            else
            {
                UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
                // Pushes the entry for this id and returns its stack index, which the rest of this
                // branch uses.
                int oldtop = db.PushDatasetValue(DBName, internal_id);
                UniLua.ILuaState lua = db.GetLuaState();
                // A value that is not a table is popped and gives null without being cached.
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

        /// <summary>
        /// Null when the starttime hook has not run for this record.
        /// </summary>
        public Common.DataTable starttime { get { return m_starttime; } }
        /// <summary>
        /// Public loader bound to the starttime hook in ActivityEx. It reads the column as an array
        /// through Dataset.LoadArray.
        /// </summary>
        public static void LoadComplexstarttime(Activity data, UniLuax.LuaDatabase.Query q)
        {
            data.m_starttime = Dataset.LoadArray("starttime", q);
        }
    }
}
