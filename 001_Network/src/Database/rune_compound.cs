/*
 * Reads the "rune_compound" Lua dataset into objects holding a cost, a description decoded from
 * UTF-8 and a drop id, cached by integer key. ReadOne fills these fields, then hands the object
 * and its query to the material hook in RuneCompoundEx when that hook is set. The static
 * constructor loads the dataset. Get caches rows one by one, CacheAll rebuilds the whole cache,
 * and ClearCache also drops the key list that GetKeys keeps.
 */
using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;
using Common;
namespace Database {

    public class RuneCompound {
		private const string DBName = "rune_compound";
        private int m_id;
        private  int m_cost ;
        private string m_desc = string.Empty;
        private  int m_dropid ;
		static List<int> m_ids = null;
		static Common.Collections.Generic.Lit.Dictionary<int, RuneCompound> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, RuneCompound>();
		/// <summary>
		/// Runs before the first static member access, so Touch alone is enough to load the
		/// dataset.
		/// </summary>
		static RuneCompound () {
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof (RuneCompound));
		}
        public  int id { get { return m_id; } }
        public  int cost { get { return m_cost; } }
        public  string desc { get { return m_desc; } }
        public  int dropid { get { return m_dropid; } }
		public static string DbName { get { return DBName; } }
		public static Common.Collections.Generic.Lit.Dictionary<int, RuneCompound> idCacheData { get { return m_idCache; }}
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
            // Clearing first means the count returned is the number of table rows found in this
            // pass.
            ClearCache();

            LuaDatabase db = LuaDatabase.sharedInstance;
			ILuaState L = db.GetLuaState();
            int oldtop = db.GetLuaTop();
            try {
                db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id) {
					using (LuaDatabase.Query q = db.CreateQuery(-1)) {
                        RuneCompound data = ReadOne(q, id);
                        if (data != null)
                            m_idCache.Add(id, data);
                    }
				});
            }
            finally {
                // Pops the dataset and any leftovers, whether or not a row read throws.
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
            if (m_ids == null)
            m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            List<int> list = m_ids;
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
        static RuneCompound ReadOne(LuaDatabase.Query q, int id){
			if (q.IsTable())
			{
				var data = new RuneCompound();
				data.m_id = id;
 
				data.m_cost = q.RawGetInt("cost");
                data.m_desc = Dataset.DecodeFromUtf8(q.RawGetString("desc"));
 
				data.m_dropid = q.RawGetInt("dropid");
 
					// The hook gets the half-built object and the still-open query, so it can read
					// more keys of the same row before the object is returned and cached.
					if (RuneCompoundEx.onLoadComplexField_material != null)
						RuneCompoundEx.onLoadComplexField_material(data, q);
                return data;
			}
			return null;
		}
		public static RuneCompound Get(int id) {
			// Id 0 means no row.
			if (id == 0)
				return null;
			RuneCompound data = null;
			if (m_idCache.TryGetValue(id, out data))
				return data;
			LuaDatabase db = LuaDatabase.sharedInstance;
			int top = db.PushDatasetValue(DBName, id);
			ILuaState L = db.GetLuaState();
			// Non-table values are popped and not cached.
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
    /// <summary>
    /// Keeps the material hook in a private static field behind a get-only property; ReadOne skips
    /// the call while it is null.
    /// </summary>
    public class RuneCompoundEx {
		public delegate void LoadComplexField(RuneCompound data, LuaDatabase.Query q);
		static LoadComplexField OnLoadComplexField_material;
		public static LoadComplexField onLoadComplexField_material { get { return OnLoadComplexField_material; }}
    }
}
