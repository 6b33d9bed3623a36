/*
 * Wraps the "rune_randomPro" Lua dataset, whose rows become objects that hold only their integer
 * key. The static constructor loads the dataset when the type is first used. Get reads and caches
 * one row at a time, CacheAll rebuilds the cache from every row, and GetKeys keeps the key list.
 * ClearCache, which Reload and CacheAll run, drops the cached objects and the key list.
 */
using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;
using Common;
namespace Database {

    public class RuneRandomPro {
		private const string DBName = "rune_randomPro";
        private int m_id;
		static List<int> m_ids = null;
		static Common.Collections.Generic.Lit.Dictionary<int, RuneRandomPro> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, RuneRandomPro>();
		/// <summary>
		/// Runs before any static member is used, so even the empty Touch loads the dataset; the
		/// type is marked auto-loaded only when Load succeeds.
		/// </summary>
		static RuneRandomPro () {
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof (RuneRandomPro));
		}
        public  int id { get { return m_id; } }
		public static string DbName { get { return DBName; } }
		public static Common.Collections.Generic.Lit.Dictionary<int, RuneRandomPro> idCacheData { get { return m_idCache; }}
		public static void Touch() {
		}
		public static bool EnsureLoaded() {
			return LuaDatabase.sharedInstance.Load(DBName);
		}
		public static bool Load() {
			return LuaDatabase.sharedInstance.Load(DBName);
		}
		public static bool IsLoaded() {
			return LuaDatabase.sharedInstance.IsLoaded(DBName);
		}
		public static bool Unload() {
			return LuaDatabase.sharedInstance.Unload(DBName);
		}
		public static bool Reload() {
            bool r = LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            return r;
        }
        public static int CacheAll() {
            // Cleared first, so every cached entry comes from this pass and none is left over from
            // earlier Get calls.
            ClearCache();

            LuaDatabase db = LuaDatabase.sharedInstance;
			ILuaState L = db.GetLuaState();
            int oldtop = db.GetLuaTop();
            try {
                db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id) {
					using (LuaDatabase.Query q = db.CreateQuery(-1)) {
                        RuneRandomPro data = ReadOne(q, id);
                        if (data != null)
                            m_idCache.Add(id, data);
                    }
				});
            }
            finally {
                // Restores the stack top saved above, which pops the pushed dataset even if a row
                // read throws.
                db.SetLuaTop(oldtop);
            }
            return m_idCache.Count;
        }
		public static void ClearCache() {
			m_idCache.Clear();
            m_ids = null;
		}
        public static int Sweep(bool force = false) {
            // Always returns 0 and evicts nothing.
            return 0;
        }
		public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null) {
            if (m_ids == null)
            m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            List<int> list = m_ids;
            // Sorting copies the cached keys first, so unsorted callers still get the list in its
            // cached order.
            if (sort) {
                int n = m_ids.Count;
                list = new List<int>(n);
                for (int i = 0; i < n; ++i)
                    list.Add(m_ids[i]);
                if (pred == null)
                    list.Sort();
                else
                    list.Sort(pred);
            }
            return list;
        }
        static RuneRandomPro ReadOne(LuaDatabase.Query q, int id){
			if (q.IsTable())
			{
				var data = new RuneRandomPro();
				data.m_id = id;
                return data;
			}
			return null;
		}
		public static RuneRandomPro Get(int id) {
			// Id 0 is never looked up.
			if (id == 0)
				return null;
			RuneRandomPro data = null;
			if (m_idCache.TryGetValue(id, out data))
				return data;
			LuaDatabase db = LuaDatabase.sharedInstance;
			int top = db.PushDatasetValue(DBName, id);
			ILuaState L = db.GetLuaState();
			// A non-table value is popped right away and nothing is cached, so the next call for
			// the id tries again.
			if (!L.IsTable(top)) {
				L.Remove(top);
				return null;
			}
			using (LuaDatabase.Query q = db.CreateQuery(top)) {
			data = ReadOne(q, id);
			}
			if (data != null) {
				m_idCache.Add(id, data);
				return data;
			}
			return null;
		}
}
}
