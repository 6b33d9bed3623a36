using System;
using System.Collections.Generic;
using System.IO;
using UniLua;

namespace UniLuax
{
    /// <summary>
    /// The game's datasets, each a Lua file under Resources/Database that returns one table keyed
    /// by id, held in one Lua state. Callers push what they read onto the Lua stack and put the
    /// stack back when done.
    /// </summary>
    public class LuaDatabase
    {
        static LuaDatabase m_sharedInstance;

        public static LuaDatabase sharedInstance
        {
            get
            {
                if (m_sharedInstance == null)
                {
                    m_sharedInstance = new LuaDatabase();
                }

                return m_sharedInstance;
            }
        }

        readonly ILuaState m_L = LuaAPI.NewState();
        readonly HashSet<string> m_loaded = new HashSet<string>();

        /// <summary>The folder the datasets are read from.</summary>
        public static string DatabasePath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources", "Database"); }
        }

        static string GlobalName(string name)
        {
            return "dataset:" + name;
        }

        /// <summary>
        /// Runs the dataset's file once and keeps the table it returns. False when the file is
        /// missing or does not give a table.
        /// </summary>
        public bool Load(string name)
        {
            if (m_loaded.Contains(name))
            {
                return true;
            }

            string file = Path.Combine(DatabasePath, name + ".lua");
            if (!File.Exists(file))
            {
                return false;
            }

            int top = m_L.GetTop();
            try
            {
                if (!m_L.DoBytes(File.ReadAllBytes(file), name) || !m_L.IsTable(-1))
                {
                    return false;
                }

                m_L.SetGlobal(GlobalName(name));
                m_loaded.Add(name);
                return true;
            }
            finally
            {
                m_L.SetTop(top);
            }
        }

        public bool IsLoaded(string name)
        {
            return m_loaded.Contains(name);
        }

        public bool Unload(string name)
        {
            if (!m_loaded.Remove(name))
            {
                return false;
            }

            m_L.PushNil();
            m_L.SetGlobal(GlobalName(name));
            return true;
        }

        public bool Reload(string name)
        {
            Unload(name);
            return Load(name);
        }

        public ILuaState GetLuaState()
        {
            return m_L;
        }

        public int GetLuaTop()
        {
            return m_L.GetTop();
        }

        public void SetLuaTop(int top)
        {
            m_L.SetTop(top);
        }

        /// <summary>
        /// Pushes the dataset's table, loading it first if it is not loaded (nil if it cannot be).
        /// </summary>
        public void PushDataset(string name)
        {
            Load(name);
            m_L.GetGlobal(GlobalName(name));
        }

        /// <summary>
        /// Pushes the dataset's row of this id (nil when there is none) and gives its stack index.
        /// </summary>
        public int PushDatasetValue(string name, int id)
        {
            PushDataset(name);
            if (m_L.IsTable(-1))
            {
                m_L.RawGetI(-1, id);
            }
            else
            {
                m_L.PushNil();
            }

            m_L.Remove(-2);
            return m_L.GetTop();
        }

        /// <summary>
        /// Pushes the value at a path such as "rune_level[5][2]": a dataset's name, then integer
        /// keys in brackets. Nil where a step is missing.
        /// </summary>
        void PushPath(string luaPath)
        {
            string[] parts = luaPath.Split('[');
            PushDataset(parts[0]);
            for (int i = 1; i < parts.Length; i++)
            {
                if (m_L.IsTable(-1))
                {
                    m_L.RawGetI(-1, long.Parse(parts[i].TrimEnd(']')));
                }
                else
                {
                    m_L.PushNil();
                }

                m_L.Remove(-2);
            }
        }

        /// <summary>
        /// The integer keys of a dataset, sorted (by pred where given) when sort is set.
        /// </summary>
        public List<int> GetDatasetIKeys(string name, bool sort, Comparison<int> pred)
        {
            int top = m_L.GetTop();
            PushDataset(name);
            List<int> keys = ReadIKeys(sort, pred) ?? new List<int>();
            m_L.SetTop(top);
            return keys;
        }

        /// <summary>
        /// The integer keys of the table at a path, or null when the path gives no table.
        /// </summary>
        public List<int> GetTableIKeys(string luaPath, bool sort)
        {
            int top = m_L.GetTop();
            PushPath(luaPath);
            List<int> keys = ReadIKeys(sort, null);
            m_L.SetTop(top);
            return keys;
        }

        List<int> ReadIKeys(bool sort, Comparison<int> pred)
        {
            if (!m_L.IsTable(-1))
            {
                return null;
            }

            var keys = new List<int>();
            LuaTable_iForEach(m_L, (L, id) => keys.Add(id));
            if (sort)
            {
                if (pred == null)
                {
                    keys.Sort();
                }
                else
                {
                    keys.Sort(pred);
                }
            }
            return keys;
        }

        public Query CreateQuery(int stackIndex)
        {
            return new Query(m_L, m_L.AbsIndex(stackIndex));
        }

        /// <summary>
        /// Pushes the value at the path for the query, which pops it when disposed.
        /// </summary>
        public Query CreateQuery(string luaPath)
        {
            PushPath(luaPath);
            return new Query(m_L, m_L.GetTop());
        }

        /// <summary>
        /// Calls action for each integer key of the table at the top of the stack, with that key's
        /// value pushed on top. Whatever the action leaves above the key is popped after it.
        /// </summary>
        public static void LuaTable_iForEach(ILuaState L, Action<ILuaState, int> action)
        {
            int table = L.AbsIndex(-1);
            L.PushNil();
            while (L.Next(table))
            {
                int key = L.GetTop() - 1;
                if (L.IsInteger(key))
                {
                    action(L, (int)L.ToInteger(key));
                }

                L.SetTop(key);
            }
        }

        /// <summary>
        /// Reads the fields of the table at one stack index. Disposing it pops that table and
        /// anything above it, so the stack is as it was before the table was pushed.
        /// </summary>
        public class Query : IDisposable
        {
            readonly ILuaState m_L;
            readonly int m_index;

            internal Query(ILuaState L, int index)
            {
                m_L = L;
                m_index = index;
            }

            public ILuaState LuaState
            {
                get { return m_L; }
            }

            public bool IsTable()
            {
                return m_L.IsTable(m_index);
            }

            /// <summary>Pushes the field's value.</summary>
            public void GetField(string field)
            {
                m_L.GetField(m_index, field);
            }

            void RawGetField(string field)
            {
                m_L.PushString(field);
                m_L.RawGet(m_index);
            }

            double PopNumber()
            {
                double value = m_L.ToNumber(-1);
                m_L.SetTop(m_L.GetTop() - 1);
                return value;
            }

            public int RawGetInt(string field)
            {
                RawGetField(field);
                return (int)PopNumber();
            }

            public float RawGetFloat(string field)
            {
                RawGetField(field);
                return (float)PopNumber();
            }

            /// <summary>The field's string as Lua holds it (see Dataset.DecodeFromUtf8); null when it has none.</summary>
            public string RawGetString(string field)
            {
                RawGetField(field);
                string value = m_L.ToString(-1);
                m_L.SetTop(m_L.GetTop() - 1);
                return value;
            }

            public int GetInt(string field)
            {
                GetField(field);
                return (int)PopNumber();
            }

            public float GetFloat(string field)
            {
                GetField(field);
                return (float)PopNumber();
            }

            public void Dispose()
            {
                m_L.SetTop(m_index - 1);
            }
        }
    }
}
