/*
 * Gives typed, read-only access to the records of the "achievecollection" dataset held by the
 * shared UniLuax.LuaDatabase, one object per integer key. The static constructor loads the dataset
 * on first use. Get and CacheAll read Lua tables through ReadOne, which copies the plain columns
 * and then runs the items hook from AchievecollectionEx; both store the results in the static
 * m_idCache. GetKeys keeps its own key list in m_ids, and ClearCache and Reload drop both caches
 * together. GetItems and GetTotalItemsCount build on this, turning each record's items array into
 * an integer list and summing the list sizes.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Database
{
    //------------------------------------------------------------
    // ACHIEVECOLLECTION config database class
    //------------------------------------------------------------
    public class Achievecollection
    {
        /// <summary>
        /// Dataset name passed to every LuaDatabase call in this class, and the name under which
        /// DBLoadedItems records it.
        /// </summary>
        const string DBName = "achievecollection";

        int m_id;
        int m_achieveid;
        int m_drop;
        int m_newflag;
        int m_rank;
        string m_describe = string.Empty;
        string m_pic = string.Empty;
        string m_title = string.Empty;
        /// <summary>
        /// Array from the record's items column, set by LoadComplexField_items while ReadOne runs;
        /// GetItems reads it.
        /// </summary>
        Common.DataTable m_itemsTable;

        /// <summary>
        /// Runs once, before the first use of any static member, so touching the class is enough to
        /// load the dataset. The class is marked as auto-loaded only when Load returns true.
        /// </summary>
        static Achievecollection()
        {
            if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Achievecollection));
            }
        }

        public int id
        {
            get { return m_id; }
        }
        public int achieveid
        {
            get { return m_achieveid; }
        }
        public string describe
        {
            get { return m_describe; }
        }
        public int drop
        {
            get { return m_drop; }
        }
        public int newflag
        {
            get { return m_newflag; }
        }
        public string pic
        {
            get { return m_pic; }
        }
        public int rank
        {
            get { return m_rank; }
        }
        public string title
        {
            get { return m_title; }
        }
        //--------------------------------------------
        // Global
        //--------------------------------------------
        public static string DbName
        {
            get { return DBName; }
        }
        /// <summary>
        /// Exposes the live cache rather than a copy, so changes made through it affect what Get
        /// returns.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, Achievecollection> idCacheData { get { return m_idCache; } }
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
            // Cleared after the reload so that records and keys built from the old data are not
            // served again. The reload result is returned either way.
            ClearCache();
            return ret;
        }

        /// <summary>
        /// Cache all records of the database.
        /// </summary>
        /// <returns>Returns the cached count, or 0 if something wrong.</returns>
        public static int CacheAll()
        {
            // Starts from an empty cache, so the returned count is exactly the number of records
            // this pass reads.
            ClearCache();
            UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
            UniLua.ILuaState lua = db.GetLuaState();
            // Stack height before the dataset is pushed. The finally block restores it, which
            // keeps the Lua stack balanced even when reading a record throws.
            int oldtop = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                // Each callback sees one dataset entry with its integer key. Entries that are not
                // tables give null from ReadOne and are left out of the cache.
                UniLuax.LuaDatabase.LuaTable_iForEach(lua, delegate (UniLua.ILuaState _L, int id)
                {
                    // Index -1 is the top of the Lua stack, where the iterator leaves the current
                    // entry.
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
            // Both caches are dropped together: m_ids is rebuilt on the next GetKeys call, and
            // records are rebuilt on the next Get or CacheAll.
            m_idCache.Clear(); m_ids = null;
        }

        /// <summary>
        /// Sweep the cache, and remove expired items.
        /// </summary>
        /// <returns>Returns the swept count.</returns>
        public static int Sweep(bool force = false)
        {
            // The plain dictionary cache has no expiry, so nothing is removed and the result is 0.
            return 0;
        }

        /// <summary>
        /// Key list cached by GetKeys; null means it must be fetched from the database again.
        /// </summary>
        static List<int> m_ids = null;
        /// <summary>
        /// Get all id-keys, if sort is true, id-keys will be sorted by (id-traits or pred)
        /// </summary>
        public static List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null)
        {
            // Filled once, with the sort arguments of the first caller after a clear; later calls
            // reuse it as it is.
            if (m_ids == null)
            {
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            // Unsorted calls get the cached list object itself, so they must not modify it. Sorted
            // calls get a fresh copy.
            var ret = m_ids;
            if (sort)
            {
                int n = m_ids.Count;
                ret = new List<int>(n);
                for (int i = 0; i < n; i++) { ret.Add(m_ids[i]); }
                // Without a comparison the copy is sorted in ascending order; for example, keys
                // 30, 10, 20 become 10, 20, 30.
                if (pred == null) { ret.Sort(); }
                else { ret.Sort(pred); }
            }
            return ret;
        }

        /// <summary>
        /// Record cache keyed by id, shared by Get and CacheAll. Each id maps to one instance,
        /// which every caller receives.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, Achievecollection> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Achievecollection> { };

        /// <summary>
        /// Builds a record from the table under the query, taking the id from the key rather than
        /// from a column. Returns null when the value is not a table.
        /// </summary>
        static Achievecollection ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                var data = new Achievecollection();
                {
                    data.m_id = id;
                    data.m_achieveid = q.RawGetInt("achieveid");
                    // The describe and title text columns go through Dataset.DecodeFromUtf8, while
                    // pic is stored as read.
                    data.m_describe = Dataset.DecodeFromUtf8(q.RawGetString("describe"));
                    data.m_drop = q.RawGetInt("drop");
                    data.m_newflag = q.RawGetInt("newflag");
                    data.m_pic = q.RawGetString("pic");
                    data.m_rank = q.RawGetInt("rank");
                    data.m_title = Dataset.DecodeFromUtf8(q.RawGetString("title"));
                }
                // Complex fields are filled after the plain ones, through the hook in
                // AchievecollectionEx.
                if (AchievecollectionEx.onLoadComplexField_items != null)
                {
                    AchievecollectionEx.onLoadComplexField_items(data, q);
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
        public static Achievecollection Get(int id)
        {
            var internal_id = id;
            // Zero is never looked up, either in the cache or in Lua, and always gives null.
            if (internal_id == 0) { return null; }

            Achievecollection data = null;
            if (m_idCache.TryGetValue(internal_id, out data))
            {
                return data;
            }
            else
            {
                UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
                // Pushes the entry for this id and returns its stack index, which the rest of this
                // branch uses as the query position.
                int oldtop = db.PushDatasetValue(DBName, internal_id);
                UniLua.ILuaState lua = db.GetLuaState();
                // A value that is not a table is popped again and gives null, and nothing is
                // cached, so a later call for the same id asks Lua again.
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
        /// Hook target wired up by AchievecollectionEx; reads the items column as an array through
        /// Dataset.LoadArray.
        /// </summary>
        internal static void LoadComplexField_items(Achievecollection data, UniLuax.LuaDatabase.Query q)
        {
            data.m_itemsTable = Dataset.LoadArray("items", q);
        }
        public List<int> GetItems()
        {
            // Depends on m_itemsTable having been set by the items hook during ReadOne.
            int count = m_itemsTable.GetArrayCount();
            List<int> items = null;
            // No items gives null, not an empty list, so callers need a null check. For example,
            // an items array of 101, 102, 103 gives a three-element list in that order.
            if (count > 0)
            {
                items = new List<int>();
                for (int i = 0; i < count; i++)
                {
                    items.Add(m_itemsTable.GetInteger(i));
                }
            }
            return items;
        }

        public static int GetTotalItemsCount()
        {
            // Each key is fetched through Get, which caches every record it reads along the way.
            List<int> allIds = GetKeys(true);
            int totalCount = 0;
            for (int i = 0; i < allIds.Count; i++)
            {
                Achievecollection record = Get(allIds[i]);
                // Missing records, and records without items, add nothing; for example, records
                // with 3 and 0 items give a total of 3.
                List<int> actItem = record != null ? record.GetItems() : null;
                if (actItem != null)
                {
                    totalCount += actItem.Count;
                }
            }
            return totalCount;
        }
    }
}
