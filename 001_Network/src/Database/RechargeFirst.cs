/*
 * Maps rows of the RechargeFirst Lua dataset to read-only RechargeFirst objects, cached by integer
 * id. Get reads one row on demand and CacheAll reads every row, both through ReadOne. ReadOne
 * copies the diamond column, then calls the item_1 hook that RechargeFirstEx exposes to build the
 * Reward array. The id cache and key list are static and shared by all callers, and Reload and
 * ClearCache empty them so later lookups read the dataset again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Common;
using Lit = Common.Collections.Generic.Lit;
using UniLua;
using UniLuax;

namespace Database
{
	public partial class RechargeFirst 
	{
		private const string DBName = "RechargeFirst";
		
		#region Static & cache management
		
		/// <summary>
		/// Key list built lazily by GetKeys; null means the next GetKeys call fetches it again.
		/// </summary>
		static List<int> m_ids = null;
		/// <summary>
		/// Rows already read, keyed by id; Get and CacheAll add to it and ClearCache empties it.
		/// </summary>
		static Lit.Dictionary<int, RechargeFirst> m_idCache = new Lit.Dictionary<int, RechargeFirst>();
		
		private int m_id;
		private int m_diamond;
		/// <summary>
		/// Runs once before the first use of the class, so touching any static member loads the
		/// dataset; MarkAutoLoaded is called only when Load reports success.
		/// </summary>
		static RechargeFirst()
		{
			if (LuaDatabase.sharedInstance.Load(DBName))
			{
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(RechargeFirst));
			}
		}
		
		public int id { get { return m_id; } }
		public int diamond { get { return m_diamond; } }
		public static string DbName { get { return DBName; } }
		public static Lit.Dictionary<int, RechargeFirst> idCacheData { get { return m_idCache; } }
		
		// So that cctor is called 
		public static void Touch() {}
		public static bool EnsureLoaded() { return LuaDatabase.sharedInstance.Load(DBName); }
		public static bool Load() { return LuaDatabase.sharedInstance.Load(DBName); }
		public static bool IsLoaded() { return LuaDatabase.sharedInstance.IsLoaded(DBName); }
		public static bool Unload() { return LuaDatabase.sharedInstance.Unload(DBName); }
		/// <summary>
		/// The cache is cleared after reloading so Get does not return objects built from the old
		/// data.
		/// </summary>
		public static bool Reload() { bool ret = LuaDatabase.sharedInstance.Reload(DBName); ClearCache(); return ret; }
		
		/// <summary>
		/// Returns the number of rows cached. Clearing first keeps Add from meeting an id left by
		/// an earlier call, and rows that are not tables are skipped because ReadOne returns null
		/// for them.
		/// </summary>
		public static int CacheAll()
		{
			ClearCache();
			LuaDatabase db = LuaDatabase.sharedInstance; ILuaState L = db.GetLuaState();
			// The saved height is restored in finally, which pops the pushed dataset even if
			// ReadOne throws.
			int top = db.GetLuaTop();
			try
			{
				db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, delegate(ILuaState _L, int id) {
					using (LuaDatabase.Query q = db.CreateQuery(-1))
					{
						var v = ReadOne(q, id);
						if (v != null) m_idCache.Add(id, v);
					}
				});
			}
			finally { db.SetLuaTop(top); }
			return m_idCache.Count;
		}
		
		public static void ClearCache()
		{
			m_idCache.Clear();
			m_ids = null;
		}
		
		public static int Sweep(bool force = false) 
		{
			return 0;
		}
		
		/// <summary>
		/// Get all table (integer) keys in arbitrary order
		/// </summary>
		public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
		{
			// The key list is fetched once and then reused; sort and pred from that first call go
			// to the fetch, and later calls reuse the list whatever they pass.
			if (m_ids == null) 
				m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
			List<int> ret = m_ids;
			// Without sort the cached list itself is returned, so a caller that changes it changes
			// what later calls get; with sort a copy is sorted and the cache stays as it was.
			if (sort)
			{
				int n = m_ids.Count;
				ret = new List<int>(n);
				for (int i = 0; i < n; i++) ret.Add(m_ids[i]);
				if (pred == null)
					ret.Sort();
				else
					ret.Sort(pred);
			}
			return ret;
		}
		
		#endregion
		
		/// <summary>
		/// Returns null when the query is not on a table. The id comes from the caller's key, not
		/// from a column of the row.
		/// </summary>
		private static RechargeFirst ReadOne(LuaDatabase.Query q, int id)
		{
			if (q.IsTable())
			{
				RechargeFirst data = new RechargeFirst();
				
				data.m_id = id;
				data.m_diamond = q.RawGetInt("diamond");
				
				// Reading this property runs RechargeFirstEx's static constructor, which binds the
				// hook to OnLoadComplexField_item_1, so reward is filled for every row read.
				if (RechargeFirstEx.onLoadComplexField_item_1 != null) 
					RechargeFirstEx.onLoadComplexField_item_1(data, q);
				
				return data;
			}
			return null;
		}
		
		/// <summary>
		/// Get value by id. Cached.
		/// </summary>
		public static RechargeFirst Get(int id)
		{
			// Zero is treated as no id and returns null without touching the cache or the dataset.
			if (0 == id) return null;

			// primary index hit?
			RechargeFirst ret = null;
			if (m_idCache.TryGetValue(id, out ret)) return ret;
			
			LuaDatabase db = LuaDatabase.sharedInstance;
			int _ = db.PushDatasetValue(DBName, id);
			ILuaState L = db.GetLuaState();
			// A missing or non-table value is popped before returning null, so nothing is cached
			// and the next call for that id looks it up again.
			if (!L.IsTable(_)) { L.Remove(_); return null; }
			using (LuaDatabase.Query q = db.CreateQuery(_))
			{
				ret = ReadOne(q, id);
				// Only successful reads are cached, and later hits return the same instance.
				if (ret != null) { m_idCache.Add(id, ret); return ret; }
			}
			
			// not found?
			return null;
		}
		
		#region Fields
        private Reward[] m_reward = null;
		public Reward[] reward { get { return m_reward; } }

		public class Reward
		{
			public int id;
			public int param;
			public int carrer;
			public bool effect;
			
			public Reward()
			{
			}
		}
		#endregion
	}

	#region Ex

	public class RechargeFirstEx
	{
		public delegate void LoadComplexField(RechargeFirst data, LuaDatabase.Query q);

		private static LoadComplexField OnLoadComplexField_item_1;

		static RechargeFirstEx()
		{
			OnLoadComplexField_item_1 = RechargeFirst.OnLoadComplexField_item_1;
		}
		
		public static LoadComplexField onLoadComplexField_item_1 { get { return OnLoadComplexField_item_1; } }
		
	}

	// Load complex fields
	public partial class RechargeFirst 
	{
		/// <summary>
		/// Fills data.m_reward from the item_1 column; if that column is absent or not a table,
		/// m_reward keeps its null default. For item_1 = {{1001, 5, 0, true}} the result is one
		/// Reward with id 1001, param 5, carrer 0 and effect true.
		/// </summary>
		internal static void OnLoadComplexField_item_1(RechargeFirst data, LuaDatabase.Query q)
		{
			ILuaState L = q.LuaState;
			int top = L.GetTop();
			try
			{
				q.GetField("item_1");
				
				if (L.IsTable(-1))
				{
					DataTable t = new DataTable();
					
					// read lua array
					Dataset.ReadLuaArray(L, t);
					
					// The length is the count of array entries read, so an empty Lua table gives a
					// zero-length array.
					data.m_reward = new Reward[t.GetArrayCount()];
					for (int i = 0; i < t.GetArrayCount(); i++)
					{
						data.m_reward[i] = new Reward();
						
						var item = t.GetTable(i);
						data.m_reward[i].id = item.GetValue(0).ToInteger();
						data.m_reward[i].param = item.GetValue(1).ToInteger();
						data.m_reward[i].carrer = item.GetValue(2).ToInteger();
						data.m_reward[i].effect = item.GetValue(3).ToBoolean();
					}
				}
				
			}
			finally
			{
				// Restores the height saved before GetField, dropping the pushed column on every
				// path.
				L.SetTop(top);
			}
		}
	}
	#endregion
};
