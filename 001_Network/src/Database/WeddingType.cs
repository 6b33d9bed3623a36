/*
 * Gives typed, cached access to rows of the "wedding_type" Lua dataset. It follows the shared
 * pattern: a static id cache, a lazily fetched key list, and rows read from the Lua stack. ReadOne
 * copies the scalar and text fields itself. For user_flower_type it calls a loader delegate taken
 * from WeddingTypeEx, which points back at onLoadComplexField_user_flower_type at the end of this
 * class. Each row is built once per id and then served from the static cache, so every caller of
 * Get for an id shares one instance.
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
    public class WeddingType
    {
        private const string DBName = "wedding_type";


        private int m_id;
        private string m_describe = string.Empty;
        private int m_friend_limit;
        private int m_invite_CD;
        private string m_name = string.Empty;
        private int m_order_cost;
        private int m_ordinary_limit;
        private int m_percent_if_cancel;
        private int m_percent_if_stop_after;
        private int m_percent_if_stop_before;
        private string m_show_time = string.Empty;
        private int m_sys_candy_numb;
        private int m_sys_candy_type;
        private int m_sys_firework_type;
        private int m_sys_flower_numb;
        private string m_sys_flower_type = string.Empty;
        private int m_user_candy_type;
        /// <summary>
        /// Stays null unless the loader finds a table for user_flower_type. Once set, it always has
        /// exactly two entries.
        /// </summary>
        private int[] m_user_flower_type;
        private int m_wedding_time;
        /// <summary>
        /// Filled by the first GetKeys call and reset to null by ClearCache.
        /// </summary>
        private static List<int> m_ids = null;
        /// <summary>
        /// Shared id cache. Get and CacheAll add to it, and ClearCache empties it.
        /// </summary>
        private static Lit.Dictionary<int, WeddingType> m_idCache
            = new Lit.Dictionary<int, WeddingType>();

        /// <summary>
        /// Loads the dataset before first use of the type. The type is marked auto-loaded only when
        /// the load succeeds.
        /// </summary>
        static WeddingType()
        {
            if (DBUtil.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(WeddingType));
            }
        }

        /// <summary>
        /// Calling this is enough to trigger the static constructor and with it the dataset load.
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
            // The cache is cleared after reloading so later Gets rebuild rows from the new data.
            var result = DBUtil.sharedInstance.Reload(DBName);
            ClearCache();
            return result;
        }

        public static int CacheAll()
        {
            // Starting from an empty cache keeps Add from meeting ids cached earlier by Get.
            ClearCache();

            var db = DBUtil.sharedInstance;
            var L = db.GetLuaState();
            // Saved so finally can restore the Lua stack even if ReadOne or the iteration throws.
            var stackTop = db.GetLuaTop();

            try
            {
                db.PushDataset(DBName);

                DBUtil.LuaTable_iForEach(L, (_L, id) =>
                {
                    // Index -1 is the top of the Lua stack, where the current row sits during each
                    // callback.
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
                // The first call's sort and pred go to the dataset. The resulting list is cached
                // and reused by later calls regardless of their arguments.
                m_ids = DBUtil.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            // The unsorted path returns the cached list itself, so a caller that changes it
            // changes later results.
            var result = m_ids;

            // Sorting is done on a copy, ascending or by pred, so the cached order is kept: cached
            // {3, 1, 2} returns {1, 2, 3}.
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

        private static WeddingType ReadOne(DBUtil.Query q, int id)
        {
            // A non-table row gives null, which callers treat as not found and do not cache.
            if (q.IsTable() == false) return null;

            var data = new WeddingType();
            data.m_id = id;
            // describe, name and show_time are passed through Dataset.DecodeFromUtf8.
            data.m_describe = Dataset.DecodeFromUtf8(q.RawGetString("describe"));
            data.m_friend_limit = q.RawGetInt("friend_limit");
            data.m_invite_CD = q.RawGetInt("invite_CD");
            data.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
            data.m_order_cost = q.RawGetInt("order_cost");
            data.m_ordinary_limit = q.RawGetInt("ordinary_limit");
            data.m_percent_if_cancel = q.RawGetInt("percent_if_cancel");
            data.m_percent_if_stop_after = q.RawGetInt("percent_if_stop_after");
            data.m_percent_if_stop_before = q.RawGetInt("percent_if_stop_before");
            data.m_show_time = Dataset.DecodeFromUtf8(q.RawGetString("show_time"));
            data.m_sys_candy_numb = q.RawGetInt("sys_candy_numb");
            data.m_sys_candy_type = q.RawGetInt("sys_candy_type");
            data.m_sys_firework_type = q.RawGetInt("sys_firework_type");
            data.m_sys_flower_numb = q.RawGetInt("sys_flower_numb");
            // Unlike the other text fields, sys_flower_type is kept as the raw string with no
            // UTF-8 decode.
            data.m_sys_flower_type = q.RawGetString("sys_flower_type");
            data.m_user_candy_type = q.RawGetInt("user_candy_type");
            data.m_wedding_time = q.RawGetInt("wedding_time");
            // The delegate is fetched from WeddingTypeEx and skipped when null. Without it,
            // m_user_flower_type stays null.
            if (WeddingTypeEx.onLoadComplexField_user_flower_type != null)
                    WeddingTypeEx.onLoadComplexField_user_flower_type(data, q);

            return data;
        }

        public static WeddingType Get(int id)
        {
            // An id of 0 returns null without a cache or Lua lookup.
            if (id == 0) return null;

            WeddingType data = null;

            if (m_idCache.TryGetValue(id, out data))
                return data;

            var db = DBUtil.sharedInstance;
            var stackTop = db.PushDatasetValue(DBName, id);
            var _L = db.GetLuaState();
            // A missing row leaves a non-table value at stackTop, which is removed so the stack
            // stays balanced. No negative result is cached.
            if (_L.IsTable(stackTop) == false)
            {
                _L.Remove(stackTop);
                return null;
            }

            // The query is disposed when the block ends, including when ReadOne throws.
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

        public string describe
        {
            get { return m_describe; }
        }

        public int friend_limit
        {
            get { return m_friend_limit; }
        }

        public int invite_CD
        {
            get { return m_invite_CD; }
        }

        public string name
        {
            get { return m_name; }
        }

        public int order_cost
        {
            get { return m_order_cost; }
        }

        public int ordinary_limit
        {
            get { return m_ordinary_limit; }
        }

        public int percent_if_cancel
        {
            get { return m_percent_if_cancel; }
        }

        public int percent_if_stop_after
        {
            get { return m_percent_if_stop_after; }
        }

        public int percent_if_stop_before
        {
            get { return m_percent_if_stop_before; }
        }

        public string show_time
        {
            get { return m_show_time; }
        }

        public int sys_candy_numb
        {
            get { return m_sys_candy_numb; }
        }

        public int sys_candy_type
        {
            get { return m_sys_candy_type; }
        }

        public int sys_firework_type
        {
            get { return m_sys_firework_type; }
        }

        public int sys_flower_numb
        {
            get { return m_sys_flower_numb; }
        }

        public string sys_flower_type
        {
            get { return m_sys_flower_type; }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller's change to it is seen by every later Get
        /// for this id.
        /// </summary>
        public int[] user_flower_type
        {
            get { return m_user_flower_type; }
        }

        public int user_candy_type
        {
            get { return m_user_candy_type; }
        }

        public int wedding_time
        {
            get { return m_wedding_time; }
        }

        public static string DbName
        {
            get { return DBName; }
        }

        /// <summary>
        /// Exposes the live cache rather than a copy.
        /// </summary>
        public static Lit.Dictionary<int, WeddingType> idCacheData
        {
            get { return m_idCache; }
        }
        /// <summary>
        /// Reads the user_flower_type field of the row under the query into a two-element int
        /// array.
        /// </summary>
        internal static void onLoadComplexField_user_flower_type(WeddingType data, DBUtil.Query q)
        {
            ILuaState _L = q.LuaState;
            // Saved so finally can pop the field pushed by GetField and anything ReadLuaArray
            // left, whether or not the read succeeds.
            int oldTop = _L.GetTop();
            try
            {
                q.GetField("user_flower_type");
                // If the field is missing or not a table, the array stays null.
                if (_L.IsTable(-1))
                {
                    DataTable temp0 = new DataTable();
                    Database.Dataset.ReadLuaArray(_L, temp0);
                    // Only elements 0 and 1 are kept: {4, 7, 9} gives {4, 7}.
                    data.m_user_flower_type = new int[2];
                    data.m_user_flower_type[0] = temp0.GetValue(0).ToInteger();
                    data.m_user_flower_type[1] = temp0.GetValue(1).ToInteger();
                }
            }
            finally
            {
                _L.SetTop(oldTop);
            }
        }
    }
}
