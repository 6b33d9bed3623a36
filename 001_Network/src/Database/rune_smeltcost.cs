/*
 * Reads the "rune_smeltcost" Lua dataset into objects holding a cost and a list of per-quality
 * ratios, and uses them to price smelting a rune. ReadOne fills the cost, then calls the hook in
 * RuneSmeltcostEx. The static constructor of RuneSmeltcostEx attaches
 * onLoadComplexField_ratio_quality, so that call fills the ratio list. Get and CacheAll share the
 * id cache, and GetCost looks up its entry through Get.
 */
using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;
using Common;
namespace Database {

    public class RuneSmeltcost {
		private const string DBName = "rune_smeltcost";
        private int m_id;
        private  int m_cost ;
		static List<int> m_ids = null;
		static Common.Collections.Generic.Lit.Dictionary<int, RuneSmeltcost> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, RuneSmeltcost>();
		/// <summary>
		/// Loads the dataset before the first static member access, including Get and GetCost.
		/// </summary>
		static RuneSmeltcost () {
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof (RuneSmeltcost));
		}
        public  int id { get { return m_id; } }
        public  int cost { get { return m_cost; } }
		public static string DbName { get { return DBName; } }
		public static Common.Collections.Generic.Lit.Dictionary<int, RuneSmeltcost> idCacheData { get { return m_idCache; }}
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
            // Clearing first also resets the key list that GetKeys keeps.
            ClearCache();

            LuaDatabase db = LuaDatabase.sharedInstance;
			ILuaState L = db.GetLuaState();
            int oldtop = db.GetLuaTop();
            try {
                db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id) {
					using (LuaDatabase.Query q = db.CreateQuery(-1)) {
                        RuneSmeltcost data = ReadOne(q, id);
                        if (data != null)
                            m_idCache.Add(id, data);
                    }
				});
            }
            finally {
                // Restores the Lua stack even when a row read throws.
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
        static RuneSmeltcost ReadOne(LuaDatabase.Query q, int id){
			if (q.IsTable())
			{
				var data = new RuneSmeltcost();
				data.m_id = id;
 
				data.m_cost = q.RawGetInt("cost");
 
					// Reading this property first runs the RuneSmeltcostEx static constructor, so
					// the loader is already attached when the null check runs.
					if (RuneSmeltcostEx.onLoadComplexField_ratio_quality != null)
						RuneSmeltcostEx.onLoadComplexField_ratio_quality(data, q);
                return data;
			}
			return null;
		}
		public static RuneSmeltcost Get(int id) {
			if (id == 0)
				return null;
			RuneSmeltcost data = null;
			if (m_idCache.TryGetValue(id, out data))
				return data;
			LuaDatabase db = LuaDatabase.sharedInstance;
			int top = db.PushDatasetValue(DBName, id);
			ILuaState L = db.GetLuaState();
			// A non-table value is popped and not cached, so GetCost then returns 0 for that id.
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
        private List<float> m_ratio_quality;
        public  List<float> ratio_quality { get { return m_ratio_quality; } }
    public static void onLoadComplexField_ratio_quality(RuneSmeltcost data, LuaDatabase.Query q){
            // A missing array gives an empty list, so ratio_quality is never null for entries
            // built by ReadOne.
            DataTable array = Dataset.LoadArray("ratio_quality", q);
            List<float> list = new List<float>();
            if (array != null)
                for (int i = 0, n = array.GetArrayCount(); i < n; i++)
                    list.Add((float)(array.GetNumber(i)));
            data.m_ratio_quality = list;
		}
		/// <summary>
		/// A null rune or an unknown smeltcost id costs 0. Otherwise the rune's quality is used as
		/// an index into ratio_quality, and that ratio scales cost.
		/// </summary>
		public static int GetCost(Rune r) {
			if (r == null)
			return 0;
			RuneSmeltcost daraEx = Get(r.smeltcost);
			if (daraEx == null)
			return 0;
			// Math.Round rounds midpoints to the even value by default. Example: cost 100 and
			// ratios [1.0, 1.2, 1.5] with quality 2 give 150, while a product of 2.5 rounds to 2.
			// quality must be a valid index into the list, or the indexer throws.
			return (int)Math.Round(daraEx.ratio_quality[r.quality]*daraEx.cost);
		}
}
    public class RuneSmeltcostEx {
        /// <summary>
        /// Attaches the loader once, when this class is first used, so every ReadOne of
        /// RuneSmeltcost fills ratio_quality.
        /// </summary>
        static RuneSmeltcostEx(){
			OnLoadComplexField_ratio_quality += RuneSmeltcost.onLoadComplexField_ratio_quality;
		}
		public delegate void LoadComplexField(RuneSmeltcost data, LuaDatabase.Query q);
		static LoadComplexField OnLoadComplexField_ratio_quality;
		public static LoadComplexField onLoadComplexField_ratio_quality { get { return OnLoadComplexField_ratio_quality; }}
    }
}
