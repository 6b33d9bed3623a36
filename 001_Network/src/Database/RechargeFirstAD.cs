/*
 * Maps rows of the RechargeFirstAD Lua dataset to read-only objects holding the effect and
 * showequipment columns plus a Reward array, cached by integer id. Get and CacheAll both build
 * objects through ReadOne. ReadOne reads the flat columns and then calls the item_1 hook from
 * RechargeFirstADEx, which parses the nested array. The static cache and key list are shared by
 * all callers and are reset by ClearCache, which Reload also calls.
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
	public partial class RechargeFirstAD 
	{
		private const string DBName = "RechargeFirstAD";
		
		#region Static & cache management
		
		static List<int> m_ids = null;
		/// <summary>
		/// Shared id-to-object cache; ClearCache empties it and Get and CacheAll fill it.
		/// </summary>
		static Lit.Dictionary<int, RechargeFirstAD> m_idCache = new Lit.Dictionary<int, RechargeFirstAD>();
		
		private int m_id;
		private int m_effect;
		private int m_showequipment;
		/// <summary>
		/// Static constructor: loading happens on first access to the type, and DBLoadedItems is
		/// told only when that load succeeds.
		/// </summary>
		static RechargeFirstAD()
		{
			if (LuaDatabase.sharedInstance.Load(DBName))
			{
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(RechargeFirstAD));
			}
		}
		
		public int id { get { return m_id; } }
		public int effect { get { return m_effect; } }
		public int showequipment { get { return m_showequipment; } }
		public static string DbName { get { return DBName; } }
		public static Lit.Dictionary<int, RechargeFirstAD> idCacheData { get { return m_idCache; } }
		
		// So that cctor is called 
		public static void Touch() {}
		/// <summary>
		/// EnsureLoaded and Load make the same call.
		/// </summary>
		public static bool EnsureLoaded() { return LuaDatabase.sharedInstance.Load(DBName); }
		public static bool Load() { return LuaDatabase.sharedInstance.Load(DBName); }
		public static bool IsLoaded() { return LuaDatabase.sharedInstance.IsLoaded(DBName); }
		public static bool Unload() { return LuaDatabase.sharedInstance.Unload(DBName); }
		/// <summary>
		/// The Reload result is returned after the cache is dropped, so a failed reload still
		/// leaves an empty cache.
		/// </summary>
		public static bool Reload() { bool ret = LuaDatabase.sharedInstance.Reload(DBName); ClearCache(); return ret; }
		
		/// <summary>
		/// Rebuilds the cache from every row and returns how many were kept; non-table rows are
		/// left out.
		/// </summary>
		public static int CacheAll()
		{
			ClearCache();
			LuaDatabase db = LuaDatabase.sharedInstance; ILuaState L = db.GetLuaState();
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
			// m_ids stays set until ClearCache, so the first caller's sort and pred decide the
			// order of the cached list.
			if (m_ids == null) 
				m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
			List<int> ret = m_ids;
			// With sort, a fresh sorted copy is returned, using pred when given and the default
			// int order otherwise; without it the shared cached list is handed out.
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
		/// Builds an object only when the query sits on a table; columns that are absent come back
		/// from RawGetInt in whatever form that call gives.
		/// </summary>
		private static RechargeFirstAD ReadOne(LuaDatabase.Query q, int id)
		{
			if (q.IsTable())
			{
				RechargeFirstAD data = new RechargeFirstAD();
				
				data.m_id = id;
				// The row-level effect is an int, separate from the bool effect on each Reward.
				data.m_effect = q.RawGetInt("effect");
				data.m_showequipment = q.RawGetInt("showequipment");
				
				// Accessing this property triggers RechargeFirstADEx's static constructor, which
				// sets the hook, so the item_1 parse runs for each row read.
				if (RechargeFirstADEx.onLoadComplexField_item_1 != null) 
					RechargeFirstADEx.onLoadComplexField_item_1(data, q);
				
				return data;
			}
			return null;
		}
		
		/// <summary>
		/// Get value by id. Cached.
		/// </summary>
		public static RechargeFirstAD Get(int id)
		{
			// Id 0 never reaches the dataset and always yields null.
			if (0 == id) return null;

			// primary index hit?
			RechargeFirstAD ret = null;
			if (m_idCache.TryGetValue(id, out ret)) return ret;
			
			LuaDatabase db = LuaDatabase.sharedInstance;
			int _ = db.PushDatasetValue(DBName, id);
			ILuaState L = db.GetLuaState();
			// The pushed value is removed before the null return, so a miss leaves the stack as it
			// was and caches nothing.
			if (!L.IsTable(_)) { L.Remove(_); return null; }
			using (LuaDatabase.Query q = db.CreateQuery(_))
			{
				ret = ReadOne(q, id);
				// The instance is cached only after a successful read, so repeat calls return the
				// same object.
				if (ret != null) { m_idCache.Add(id, ret); return ret; }
			}
			
			// not found?
			return null;
		}
		
		#region Fields
        private Reward[] m_reward = null;
		public Reward[] reward { get { return m_reward; } }

		/// <summary>
		/// One item_1 entry, filled by position: 0 id, 1 param, 2 carrer, 3 effect.
		/// </summary>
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

	public class RechargeFirstADEx
	{
		public delegate void LoadComplexField(RechargeFirstAD data, LuaDatabase.Query q);

		private static LoadComplexField OnLoadComplexField_item_1;

		static RechargeFirstADEx()
		{
			OnLoadComplexField_item_1 = RechargeFirstAD.OnLoadComplexField_item_1;
		}
		
		public static LoadComplexField onLoadComplexField_item_1 { get { return OnLoadComplexField_item_1; } }
		
	}

	// Load complex fields
	public partial class RechargeFirstAD 
	{
		/// <summary>
		/// Reads item_1 as an array of arrays into m_reward; when the field is missing or not a
		/// table, m_reward stays null. Example: {{2002, 1, 3, false}, {2003, 10, 0, true}} gives
		/// two Rewards, the first with id 2002, param 1, carrer 3 and effect false.
		/// </summary>
		internal static void OnLoadComplexField_item_1(RechargeFirstAD data, LuaDatabase.Query q)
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
					
					data.m_reward = new Reward[t.GetArrayCount()];
					// The count comes from the DataTable, so the array and the loop cover the same
					// range.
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
				// Runs on every path and pops the item_1 value pushed by GetField.
				L.SetTop(top);
			}
		}
	}
	#endregion
};
