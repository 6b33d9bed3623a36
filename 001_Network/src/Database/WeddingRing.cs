/*
 * Gives typed, cached access to rows of the "wedding_ring" Lua dataset held by the shared
 * LuaDatabase. Get first checks a static id cache. On a miss it pushes that row onto the Lua
 * stack, lets ReadOne copy the fields into a new instance, and caches it. CacheAll fills the cache
 * for every row in one pass. The cache and key list are static and shared by all callers, so
 * Reload or ClearCache must run after the dataset changes, or old rows keep being returned.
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
    public class WeddingRing
    {
        private const string DBName = "wedding_ring";


        private int m_id;
        private int m_exp;
        private int m_extra_exp;
        private string m_extra_exp_explain = string.Empty;
        private int m_icon;
        private int m_ring_buff;
        private string m_ring_buff_explain = string.Empty;
        private int m_ring_level;
        private string m_vfx = string.Empty;
        /// <summary>
        /// Set by the first GetKeys call and kept until ClearCache sets it back to null.
        /// </summary>
        private static List<int> m_ids = null;
        /// <summary>
        /// Rows already read, keyed by id. Get and CacheAll add to it, and only ClearCache empties
        /// it. As a static field initializer it exists before the static constructor body loads the
        /// dataset.
        /// </summary>
        private static Lit.Dictionary<int, WeddingRing> m_idCache
            = new Lit.Dictionary<int, WeddingRing>();

        /// <summary>
        /// Runs once, before the type is first used, so any member access loads the dataset. The
        /// type is registered as auto-loaded only when Load reports success.
        /// </summary>
        static WeddingRing()
        {
            if (DBUtil.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(WeddingRing));
            }
        }

        /// <summary>
        /// Calling this empty static method is enough to make the static constructor, and so the
        /// dataset load, run.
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
            // The cache is cleared after the reload so Get does not hand out objects built from
            // the old data.
            var result = DBUtil.sharedInstance.Reload(DBName);
            ClearCache();
            return result;
        }

        public static int CacheAll()
        {
            // Clearing first keeps m_idCache.Add from meeting ids cached by an earlier Get or
            // pass.
            ClearCache();

            var db = DBUtil.sharedInstance;
            var L = db.GetLuaState();
            // Saved so the finally block can drop the pushed dataset and anything the loop left on
            // the stack, even if ReadOne throws.
            var stackTop = db.GetLuaTop();

            try
            {
                db.PushDataset(DBName);

                DBUtil.LuaTable_iForEach(L, (_L, id) =>
                {
                    // Index -1 addresses the top of the Lua stack, where the query reads the row
                    // for the current id.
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
            // Nulling the key list makes the next GetKeys fetch it from the dataset again.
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
                // The sort and pred of the first call go to the dataset, but the list is then
                // cached and reused by later calls whatever they pass.
                m_ids = DBUtil.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            // Without sort, callers receive the cached list itself, so changing it changes what
            // later calls return until ClearCache.
            var result = m_ids;

            // With sort, a copy is sorted, ascending by default or by pred, and the cached list is
            // left as it was: cached {5, 2, 9} gives {2, 5, 9}.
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

        private static WeddingRing ReadOne(DBUtil.Query q, int id)
        {
            // A row that is not a Lua table yields null, and Get and CacheAll then cache nothing
            // for it.
            if (q.IsTable() == false) return null;

            var data = new WeddingRing();
            data.m_id = id;
            data.m_exp = q.RawGetInt("exp");
            data.m_extra_exp = q.RawGetInt("extra_exp");
            // The explain texts go through Dataset.DecodeFromUtf8, while vfx below is kept as the
            // raw string.
            data.m_extra_exp_explain = Dataset.DecodeFromUtf8(q.RawGetString("extra_exp_explain"));
            data.m_icon = q.RawGetInt("icon");
            data.m_ring_buff = q.RawGetInt("ring_buff");
            data.m_ring_buff_explain = Dataset.DecodeFromUtf8(q.RawGetString("ring_buff_explain"));
            data.m_ring_level = q.RawGetInt("ring_level");
            data.m_vfx = q.RawGetString("vfx");

            return data;
        }

        public static WeddingRing Get(int id)
        {
            // An id of 0 returns null without touching the cache or Lua.
            if (id == 0) return null;

            WeddingRing data = null;

            if (m_idCache.TryGetValue(id, out data))
                return data;

            var db = DBUtil.sharedInstance;
            var stackTop = db.PushDatasetValue(DBName, id);
            var _L = db.GetLuaState();
            // A missing id leaves a non-table value at stackTop. It is removed so the stack does
            // not grow. Nothing is cached, so the next Get for that id asks Lua again.
            if (_L.IsTable(stackTop) == false)
            {
                _L.Remove(stackTop);
                return null;
            }

            // The using block disposes the query even if ReadOne throws.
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

        public int exp
        {
            get { return m_exp; }
        }

        public int extra_exp
        {
            get { return m_extra_exp; }
        }

        public string extra_exp_explain
        {
            get { return m_extra_exp_explain; }
        }

        public int icon
        {
            get { return m_icon; }
        }

        public int ring_buff
        {
            get { return m_ring_buff; }
        }

        public string ring_buff_explain
        {
            get { return m_ring_buff_explain; }
        }

        public int ring_level
        {
            get { return m_ring_level; }
        }

        public string vfx
        {
            get { return m_vfx; }
        }

        public static string DbName
        {
            get { return DBName; }
        }

        /// <summary>
        /// Returns the live cache, not a copy, so entries a caller adds or removes are what Get
        /// sees.
        /// </summary>
        public static Lit.Dictionary<int, WeddingRing> idCacheData
        {
            get { return m_idCache; }
        }
    }
}
