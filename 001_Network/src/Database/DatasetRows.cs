using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// The rows of one dataset, read on first use and kept by their key (an id or a name); the
    /// smaller table classes share it.
    /// </summary>
    public class DatasetRows<T> where T : class
    {
        readonly string m_dbName;
        readonly Func<LuaDatabase.Query, int, T> m_read;
        readonly Dictionary<object, T> m_rows = new Dictionary<object, T>();

        /// <summary>read makes a row from the query at the row's table, given its id (0 for a name).</summary>
        public DatasetRows(string dbName, Func<LuaDatabase.Query, int, T> read)
        {
            m_dbName = dbName;
            m_read = read;
            if (LuaDatabase.sharedInstance.Load(dbName))
            {
                DBLoadedItems.MarkAutoLoaded(dbName, typeof(T));
            }
        }

        /// <summary>The row of an id; null for 0 or a missing one.</summary>
        public T Get(int id)
        {
            return id == 0 ? null : Get((object)id);
        }

        /// <summary>The row of a name; null for a missing one.</summary>
        public T Get(string key)
        {
            return Get((object)key);
        }

        T Get(object key)
        {
            T row;
            if (m_rows.TryGetValue(key, out row))
            {
                return row;
            }

            LuaDatabase db = LuaDatabase.sharedInstance;
            ILuaState L = db.GetLuaState();
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(m_dbName);
                if (!L.IsTable(-1))
                {
                    return null;
                }

                if (key is int)
                {
                    L.RawGetI(-1, (int)key);
                }
                else
                {
                    L.GetField(-1, (string)key);
                }

                if (!L.IsTable(-1))
                {
                    return null;
                }

                using (LuaDatabase.Query q = db.CreateQuery(-1))
                {
                    row = m_read(q, key is int ? (int)key : 0);
                }
            }
            finally
            {
                db.SetLuaTop(top);
            }
            m_rows[key] = row;
            return row;
        }

        /// <summary>The dataset's ids, sorted by comparison (or in order) when sort is set.</summary>
        public List<int> GetKeys(bool sort = true, Comparison<int> comparison = null)
        {
            return LuaDatabase.sharedInstance.GetDatasetIKeys(m_dbName, sort, comparison);
        }
    }
}
