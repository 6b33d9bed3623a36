/*
 * Maps each integer-keyed row of the "rune_battlepower" Lua dataset to a read-only object with two
 * text fields, two power values, a property id and two standard factors. The static constructor
 * loads the dataset when the type is first used. Get reads one row on demand and CacheAll reads
 * every row, and both store the results in the shared id cache. GetKeys keeps its own key list,
 * and ClearCache, which Reload and CacheAll run, drops both the cached objects and that key list.
 */
using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;
using Common;
namespace Database {

    public class RuneBattlePower {
		private const string DBName = "rune_battlepower";
        private int m_id;
        private string m_desc = string.Empty;
        private string m_minitips = string.Empty;
        private  float m_pet_power ;
        private  float m_power ;
        private  int m_propertyId ;
        private  float m_standard_addition ;
        private  float m_standard_multi ;
		static List<int> m_ids = null;
		static Common.Collections.Generic.Lit.Dictionary<int, RuneBattlePower> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, RuneBattlePower>();
		/// <summary>
		/// Runs before the first access to any static member, so any call loads the dataset; the
		/// type is marked auto-loaded only when Load reports success.
		/// </summary>
		static RuneBattlePower () {
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof (RuneBattlePower));
		}
        public  int id { get { return m_id; } }
        public  string desc { get { return m_desc; } }
        public  string minitips { get { return m_minitips; } }
        public  float pet_power { get { return m_pet_power; } }
        public  float power { get { return m_power; } }
        public  int propertyId { get { return m_propertyId; } }
        public  float standard_addition { get { return m_standard_addition; } }
        public  float standard_multi { get { return m_standard_multi; } }
		public static string DbName { get { return DBName; } }
		public static Common.Collections.Generic.Lit.Dictionary<int, RuneBattlePower> idCacheData { get { return m_idCache; }}
		/// <summary>
		/// Has no body, but calling it still runs the static constructor first, which loads the
		/// dataset.
		/// </summary>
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
		/// <summary>
		/// Leaves the id cache as it is, so Get keeps returning objects cached before the unload.
		/// </summary>
		public static bool Unload() {
			return LuaDatabase.sharedInstance.Unload(DBName);
		}
		/// <summary>
		/// The cache is cleared after the reload, so later Get calls read the new rows instead of
		/// returning objects built from the old data.
		/// </summary>
		public static bool Reload() {
            bool r = LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            return r;
        }
        public static int CacheAll() {
            ClearCache();

            LuaDatabase db = LuaDatabase.sharedInstance;
			ILuaState L = db.GetLuaState();
            // Saved so the finally block can pop the pushed dataset and anything the iteration
            // left on the Lua stack, even when a row read throws.
            int oldtop = db.GetLuaTop();
            try {
                db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id) {
					// Index -1 is the top of the Lua stack; rows that are not tables make ReadOne
					// return null and are skipped.
					using (LuaDatabase.Query q = db.CreateQuery(-1)) {
                        RuneBattlePower data = ReadOne(q, id);
                        if (data != null)
                            m_idCache.Add(id, data);
                    }
				});
            }
            finally {
                db.SetLuaTop(oldtop);
            }
            return m_idCache.Count;
        }
		public static void ClearCache() {
			m_idCache.Clear();
            m_ids = null;
		}
        public static int Sweep(bool force = false) {
            return 0;
        }
		public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null) {
            // The key list is fetched once and kept, so sort and pred reach GetDatasetIKeys only
            // on that first call.
            if (m_ids == null)
            m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            List<int> list = m_ids;
            // Sorting works on a copy, so the cached list keeps its order; with sort false the
            // cached list itself is returned, and changes made to it show up in later calls.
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
        static RuneBattlePower ReadOne(LuaDatabase.Query q, int id){
			if (q.IsTable())
			{
				var data = new RuneBattlePower();
				data.m_id = id;
                data.m_desc = Dataset.DecodeFromUtf8(q.RawGetString("desc"));
 
                data.m_minitips = Dataset.DecodeFromUtf8(q.RawGetString("minitips"));
 
				data.m_pet_power = q.RawGetFloat("pet_power");
 
				data.m_power = q.RawGetFloat("power");
 
				data.m_propertyId = q.RawGetInt("propertyId");
 
				data.m_standard_addition = q.RawGetFloat("standard_addition");
 
				data.m_standard_multi = q.RawGetFloat("standard_multi");
                return data;
			}
			return null;
		}
		public static RuneBattlePower Get(int id) {
			// Id 0 means no row, so it is never looked up or cached.
			if (id == 0)
				return null;
			RuneBattlePower data = null;
			if (m_idCache.TryGetValue(id, out data))
				return data;
			LuaDatabase db = LuaDatabase.sharedInstance;
			int top = db.PushDatasetValue(DBName, id);
			ILuaState L = db.GetLuaState();
			// A non-table value is removed from the stack at once and nothing is cached, so the
			// next Get for that id looks it up again.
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
