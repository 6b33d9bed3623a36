/*
 * Serves the "rune_level" Lua dataset, where each rune id holds a table of per-level rows, and
 * derives experience and attribute growth from those rows. Get and CacheAll build bare objects
 * that carry only the id. GetById reads every level row of one id into an array and keeps it in a
 * separate cache. GetByIdAndLevel scans that array, and the experience and growth helpers walk
 * levels through it. ClearCache empties only the id cache and key list, while ClearCacheEx empties
 * both caches.
 */
using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;
using Common;

namespace Database {

    public class RuneLevel {
		private const string DBName = "rune_level";
        private int m_id;
		static List<int> m_ids = null;
		static Common.Collections.Generic.Lit.Dictionary<int, RuneLevel> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, RuneLevel>();
		static RuneLevel () {
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof (RuneLevel));
		}
		
		
		
        /// <summary>
        /// Set only by ReadOneEx; objects from Get or CacheAll keep zero in this and the level
        /// fields below.
        /// </summary>
        private int m_index;
        
        private int m_lv;
        
        private int m_exp;
        
        private float m_smeltRatio;
        
        private float m_growRatio;
        
        private int m_cost;
        
        
        public int id {get{return m_id;}}
		public static string DbName { get { return DBName; } }
		public static Common.Collections.Generic.Lit.Dictionary<int, RuneLevel> idCacheData { get { return m_idCache; }}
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
            ClearCache();

            LuaDatabase db = LuaDatabase.sharedInstance;
			ILuaState L = db.GetLuaState();
            int oldtop = db.GetLuaTop();
            try {
                db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id) {
					using (LuaDatabase.Query q = db.CreateQuery(-1)) {
                        RuneLevel data = ReadOne(q, id);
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
        /// <summary>
        /// Copies only the id, so rows read through Get or CacheAll carry no level data.
        /// </summary>
        static RuneLevel ReadOne(LuaDatabase.Query q, int id){
			if (q.IsTable())
			{
				var data = new RuneLevel();
				data.m_id = id;
                return data;
			}
			return null;
		}
		public static RuneLevel Get(int id) {
			if (id == 0)
				return null;
			RuneLevel data = null;
			if (m_idCache.TryGetValue(id, out data))
				return data;
			LuaDatabase db = LuaDatabase.sharedInstance;
			int top = db.PushDatasetValue(DBName, id);
			ILuaState L = db.GetLuaState();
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


        public int Index { get { return m_index;}}
        public int Lv { get { return m_lv;}}
        public int Exp { get { return m_exp;}}
        public float SmeltRatio { get { return m_smeltRatio;}}
        public float GrowRatio { get { return m_growRatio;}}
        public int Cost { get { return m_cost;}}
		/// <summary>
		/// Yields one entry per integer key of the id's sub-table, in the order GetTableIKeys
		/// returns them, with null where a sub-entry is not a table.
		/// </summary>
		static public RuneLevel[] GetById(int id) {
			if (id == 0)
			return null;
			RuneLevel[] data = null;
			if (m_idCacheEx.TryGetValue(id, out data))
			return data;
			LuaDatabase db = LuaDatabase.sharedInstance;
			// Builds a path such as rune_level[3] for id 3; each integer key found under it
			// becomes the Lv of its entry.
			var idList = db.GetTableIKeys(string.Format("{0}[{1}]",DBName,id),false);
			if (idList != null) {
				data = new RuneLevel[idList.Count];
				for (int nindex = 0; nindex < idList.Count; nindex++) {
					using (LuaDatabase.Query q = db.CreateQuery(string.Format("{0}[{1}][{2}]", DBName, id, idList[nindex]))) {
					    data[nindex] = ReadOneEx(q, id, idList[nindex]);
					}
				}
				// Stored only when keys were found, so an id with no sub-table is looked up again
				// on every call.
				m_idCacheEx[id] = data;
			}
			return data;
		}
		/// <summary>
		/// Level 0 is rejected like id 0; otherwise a linear scan returns the first entry whose Lv
		/// matches.
		/// </summary>
		static public RuneLevel GetByIdAndLevel(int id, int level) {
			if (id == 0 || level == 0)
			return null;
			RuneLevel[] datas = GetById(id);
			if (datas != null) {
				for (int nindex = 0; nindex < datas.Length; ++nindex) {
					if (datas[nindex] != null && datas[nindex].Lv == level)
                        return datas[nindex];
				}
			}
            return null;
		}

		//升级获取经验
		static public int GetLevelExp(int id, int level, int exp) {
			// Adds the exp of every level below the given one to the passed-in exp, then scales
			// the total by the smeltRatio of the given level and truncates it to int.
			if (id == 0 || level == 0)
			    return 0;
			RuneLevel[] datas = GetById(id);
			if (datas != null) {
				for (int nindex = 0; nindex < datas.Length; ++nindex) {
					if (datas[nindex] != null && datas[nindex].Lv < level)
						exp += datas[nindex].m_exp;
				}
			}
			// Example: exp 10, levels 1 and 2 with exp 100 and 200, and level 3 with smeltRatio
			// 0.5 give (10 + 300) * 0.5 = 155; without a level 3 entry the unscaled 310 is
			// returned.
			RuneLevel data = GetByIdAndLevel(id, level);
			if (data != null)
				exp = (int)(exp * data.m_smeltRatio);
            return exp;
        }
		//根据当前经验获取到达的等级
		static public int GetAddedExpLevel(int id, int level, int exp) {
			// Each step spends the current level's Exp and moves up one level, and it stops at a
			// missing entry, at too little exp, or at 99. Example: from level 1 with exp 250, and
			// Exp 100 at level 1 and 200 at level 2, the result is level 2 with 150 left. Level 0
			// has no entry, so it comes back unchanged.
			int rLevel = level;
			for (int nlevel = level; nlevel < 99; ++nlevel) {
				RuneLevel datas = GetByIdAndLevel(id, nlevel);
				if (datas != null && exp >= datas.Exp) {
					rLevel ++;
					exp -= datas.Exp;
				}
				else{
					break;
				}
			}
			return rLevel;
		}
		static public float GetTargetAtt(int id, int level, int targetLevel, float att) {
			// A target at or below the current level leaves att unchanged; otherwise each
			// GrowRatio from level + 1 to targetLevel multiplies att, stopping at the first
			// missing level. Example: att 100 from level 1 to 3, with ratios 1.1 and 1.2, gives
			// 132.
			if (level >= targetLevel)
				return att;
			for (int nlevel = level+1; nlevel <= targetLevel; ++nlevel) {
				RuneLevel datas = GetByIdAndLevel(id, nlevel);
				if (datas != null) {
					att *= datas.GrowRatio;
				}
				else{
					break;
				}
			}
			return att;
		}

		/// <summary>
		/// Holds the per-id arrays from GetById; ClearCache, and so Reload, leave it untouched.
		/// </summary>
		static Dictionary<int, RuneLevel[]> m_idCacheEx = new Dictionary<int, RuneLevel[]>();
		static RuneLevel ReadOneEx(LuaDatabase.Query q, int id, int level) {
			if (q.IsTable())
			{
				var data = new RuneLevel();
				data.m_id = id;
				// Index repeats the id, and the level comes from the sub-table key, not from a
				// field of the row.
				data.m_index = id;
				data.m_lv = level;
				data.m_exp = q.GetInt("exp");
				data.m_smeltRatio = q.GetFloat("smeltRatio");
				data.m_growRatio = q.GetFloat("growRatio");
				data.m_cost = q.GetInt("cost");
                return data;
			}
			return null;
		}

		/// <summary>
		/// Clears the id cache and key list through ClearCache, then the per-level arrays.
		/// </summary>
		static public void ClearCacheEx() {
			ClearCache();
			m_idCacheEx.Clear();
		}
    }
}
