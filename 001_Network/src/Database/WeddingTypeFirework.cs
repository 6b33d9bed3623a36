/*
 * Gives typed, cached access to rows of the "wedding_type_firework" Lua dataset, which hold a
 * cooldown, a cost and a name per id. Get returns a cached row or builds one from the Lua stack
 * through ReadOne and caches it. CacheAll rebuilds the whole cache from the dataset. GetKeys keeps
 * the id list until ClearCache. Reload and ClearCache must follow any change to the dataset,
 * because the cache and key list are static and otherwise keep the old values.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using UniLua;
using DBUtil = UniLuax.LuaDatabase;
using Common;
using Lit = Common.Collections.Generic.Lit;

namespace Database
{
    public class WeddingTypeFirework
    {
        private const string DBName = "wedding_type_firework";


        private int m_id;
        private int m_cooldown;
        private int m_cost;
        private string m_name = string.Empty;
        /// <summary>
        /// Set by the first GetKeys call and reset to null by ClearCache.
        /// </summary>
        private static List<int> m_ids = null;
        /// <summary>
        /// Shared id cache. It is created before the static constructor body runs.
        /// </summary>
        private static Lit.Dictionary<int, WeddingTypeFirework> m_idCache
            = new Lit.Dictionary<int, WeddingTypeFirework>();

        /// <summary>
        /// Loads the dataset before the type is first used. Auto-load registration happens only
        /// when Load succeeds.
        /// </summary>
        static WeddingTypeFirework()
        {
            if (DBUtil.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(WeddingTypeFirework));
            }
        }

        /// <summary>
        /// Calling it only serves to run the static constructor.
        /// </summary>
        public static void Touch()
        {

        }

        public static bool EnsureLoaded()
        {
            return DBUtil.sharedInstance.Load(DBName);
        }

        public static bool Load()
        {
            return DBUtil.sharedInstance.Load(DBName);
        }

        public static bool IsLoaded()
        {
            return DBUtil.sharedInstance.IsLoaded(DBName);
        }

        public static bool Unload()
        {
            return DBUtil.sharedInstance.Unload(DBName);
        }

        public static bool Reload()
        {
            var result = DBUtil.sharedInstance.Reload(DBName);
            // Clears the cache after reloading so old rows are not returned.
            ClearCache();
            return result;
        }

        public static int CacheAll()
        {
            // Starting empty keeps Add from meeting ids cached earlier by Get.
            ClearCache();

            var db = DBUtil.sharedInstance;
            var L = db.GetLuaState();
            // Saved so finally can drop the pushed dataset and any leftovers, even on an
            // exception.
            var stackTop = db.GetLuaTop();

            try
            {
                db.PushDataset(DBName);

                DBUtil.LuaTable_iForEach(L, (_L, id) =>
                {
                    // Index -1 is the top of the Lua stack, where the current row sits.
                    using(var q = db.CreateQuery(-1)) {
                        var data = ReadOne(q, id);
                        if (data != null)
                        {
                            m_idCache.Add(id, data);
                        }
                    }
                });
            }
            finally
            {
                db.SetLuaTop(stackTop);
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
            int removed = 0;

            return removed;
        }

        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                // The first call's sort and pred reach the dataset, and the list is then cached
                // for every later call.
                m_ids = DBUtil.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            // The unsorted path hands out the cached list itself.
            var result = m_ids;

            // A sorted copy is made, so the cached order is unchanged.
            if (sort)
            {
                int count = m_ids.Count;
                result = new List<int>(count);
                for (int i = 0; i < count; i++){
                    result.Add(m_ids[i]);
                }

                if (pred == null)
                    result.Sort();
                else
                    result.Sort(pred);
            }

            return result;
        }

        private static WeddingTypeFirework ReadOne(DBUtil.Query q, int id)
        {
            // A non-table row gives null and is not cached.
            if (q.IsTable() == false) return null;

            var data = new WeddingTypeFirework();
            data.m_id = id;
            data.m_cooldown = q.RawGetInt("cooldown");
            data.m_cost = q.RawGetInt("cost");
            // Only the name goes through Dataset.DecodeFromUtf8.
            data.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));

            return data;
        }

        public static WeddingTypeFirework Get(int id)
        {
            // An id of 0 returns null immediately.
            if (id == 0) return null;

            WeddingTypeFirework data = null;

            if (m_idCache.TryGetValue(id, out data))
                return data;

            var db = DBUtil.sharedInstance;
            var stackTop = db.PushDatasetValue(DBName, id);
            var _L = db.GetLuaState();
            // A missing row's value is removed from the stack before returning null. Nothing is
            // cached, so a repeat Get asks Lua again.
            if (_L.IsTable(stackTop) == false)
            {
                _L.Remove(stackTop);
                return null;
            }

            using (var q = db.CreateQuery(stackTop))
            {
                data = ReadOne(q, id);
                if (data != null)
                {
                    m_idCache.Add(id, data);
                    return data;
                }
            }

            return null;
        }

        public int id
        {
            get { return m_id; }
        }

        public int cooldown
        {
            get { return m_cooldown; }
        }

        public int cost
        {
            get { return m_cost; }
        }

        public string name
        {
            get { return m_name; }
        }

        public static string DbName
        {
            get { return DBName; }
        }

        /// <summary>
        /// Returns the live cache, so changes made through it affect Get.
        /// </summary>
        public static Lit.Dictionary<int, WeddingTypeFirework> idCacheData
        {
            get { return m_idCache; }
        }
    }
}
