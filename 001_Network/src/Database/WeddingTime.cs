/*
 * Gives typed, cached access to rows of the "wedding_time" Lua dataset, using the same static id
 * cache, lazily fetched key list and Lua-stack reads as the other dataset classes. ReadOne copies
 * the integer fields directly. It leaves start_time and end_time to loader delegates taken from
 * WeddingTimeEx, which point back at the internal onLoadComplexField methods at the end of this
 * class. Each loader reads a two-element Lua array into a Time_Item and then restores the Lua
 * stack top it found.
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
    public class WeddingTime
    {
        private const string DBName = "wedding_time";


        private int m_id;
        private Time_Item m_start_time;
        private Time_Item m_end_time;
        private int m_time_ID;
        private int m_wedding_type;
        /// <summary>
        /// Filled by the first GetKeys call and reset to null by ClearCache.
        /// </summary>
        private static List<int> m_ids = null;
        /// <summary>
        /// Shared id cache filled by Get and CacheAll. ClearCache and Reload empty it.
        /// </summary>
        private static Lit.Dictionary<int, WeddingTime> m_idCache
            = new Lit.Dictionary<int, WeddingTime>();

        /// <summary>
        /// Loads the dataset before the type is first used. The type is registered as auto-loaded
        /// only when the load succeeds.
        /// </summary>
        static WeddingTime()
        {
            if (DBUtil.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(WeddingTime));
            }
        }

        /// <summary>
        /// Its only effect is to make the static constructor run.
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
            // Clearing after the reload keeps Get from returning rows built from the old data.
            var result = DBUtil.sharedInstance.Reload(DBName);
            ClearCache();
            return result;
        }

        public static int CacheAll()
        {
            ClearCache();

            var db = DBUtil.sharedInstance;
            var L = db.GetLuaState();
            // Saved so finally can restore the stack whatever the loop pushed, even when an
            // exception escapes.
            var stackTop = db.GetLuaTop();

            try
            {
                db.PushDataset(DBName);

                DBUtil.LuaTable_iForEach(L, (_L, id) =>
                {
                    // Reads the row at the top of the Lua stack for the current id.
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
                // The first call's sort and pred reach the dataset. Later calls reuse this cached
                // list.
                m_ids = DBUtil.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            var result = m_ids;

            // Sorting works on a copy. The unsorted path returns the cached list itself, so caller
            // changes persist until ClearCache.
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

        private static WeddingTime ReadOne(DBUtil.Query q, int id)
        {
            if (q.IsTable() == false) return null;

            var data = new WeddingTime();
            data.m_id = id;
            data.m_time_ID = q.RawGetInt("time_ID");
            data.m_wedding_type = q.RawGetInt("wedding_type");
            // Each delegate is read through WeddingTimeEx and skipped when null. A row whose time
            // field is not loaded keeps that field null.
            if (WeddingTimeEx.onLoadComplexField_start_time != null)
                    WeddingTimeEx.onLoadComplexField_start_time(data, q);
            if (WeddingTimeEx.onLoadComplexField_end_time != null)
                    WeddingTimeEx.onLoadComplexField_end_time(data, q);

            return data;
        }

        public static WeddingTime Get(int id)
        {
            // An id of 0 returns null at once.
            if (id == 0) return null;

            WeddingTime data = null;

            if (m_idCache.TryGetValue(id, out data))
                return data;

            var db = DBUtil.sharedInstance;
            var stackTop = db.PushDatasetValue(DBName, id);
            var _L = db.GetLuaState();
            // On a non-table value the pushed slot is removed before returning null. Nothing is
            // cached for that id.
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

        public Time_Item start_time
        {
            get { return m_start_time; }
        }

        public Time_Item end_time
        {
            get { return m_end_time; }
        }

        public int time_ID
        {
            get { return m_time_ID; }
        }

        public int wedding_type
        {
            get { return m_wedding_type; }
        }

        public static string DbName
        {
            get { return DBName; }
        }

        public static Lit.Dictionary<int, WeddingTime> idCacheData
        {
            get { return m_idCache; }
        }
        /// <summary>
        /// A clock time made of an hour and a minute, filled from a two-element Lua array by the
        /// loaders below.
        /// </summary>
        public class Time_Item
        {
    
            public int hour;
            public int minute;

            public override string ToString()
            {
                // Minutes are always padded to two digits, hours are not: hour 9 and minute 5 give
                // "9:05", and minute 0 gives "9:00".
                return String.Format("{0}:{1}", hour.ToString(), (minute != 0) ? minute.ToString("00") : "00" );
            }

            /// <summary>
            /// Seconds from 0:00. For 9:05 this is 9*3600 + 5*60 = 32700.
            /// </summary>
            public int totalSecond {
                get { return hour*3600 + minute * 60; }
            }
        }

        internal static void onLoadComplexField_start_time(WeddingTime data, DBUtil.Query q)
        {
            ILuaState _L = q.LuaState;
            // Saved so finally can pop the value pushed by GetField and whatever ReadLuaArray
            // leaves, even on an exception.
            int oldTop = _L.GetTop();
            try
            {
                q.GetField("start_time");
                // If start_time is missing or not a table, m_start_time stays null.
                if (_L.IsTable(-1))
                {
                    DataTable temp0 = new DataTable();
                    Database.Dataset.ReadLuaArray(_L, temp0);
                    data.m_start_time = new Time_Item();
                    // Element 0 is taken as the hour and element 1 as the minute, so {20, 30}
                    // becomes 20:30.
                    data.m_start_time.hour = temp0.GetValue(0).ToInteger();
                    data.m_start_time.minute = temp0.GetValue(1).ToInteger();
                }
            }
            finally
            {
                _L.SetTop(oldTop);
            }
        }
        
        internal static void onLoadComplexField_end_time(WeddingTime data, DBUtil.Query q)
        {
            ILuaState _L = q.LuaState;
            // Uses the same stack save and restore as the start_time loader.
            int oldTop = _L.GetTop();
            try
            {
                q.GetField("end_time");
                // If end_time is not a table, m_end_time stays null, and callers of end_time must
                // allow for that.
                if (_L.IsTable(-1))
                {
                    DataTable temp0 = new DataTable();
                    Database.Dataset.ReadLuaArray(_L, temp0);
                    data.m_end_time = new Time_Item();
                    data.m_end_time.hour = temp0.GetValue(0).ToInteger();
                    data.m_end_time.minute = temp0.GetValue(1).ToInteger();
                }
            }
            finally
            {
                _L.SetTop(oldTop);
            }
        }
    }
}
