/*
 * Maps rows of the rune Lua dataset to read-only Rune objects with numeric, float and UTF-8 string
 * columns, cached by integer id. Get fetches one row on demand and CacheAll reads all rows, each
 * through ReadOne. The static cache and key list are shared across all callers and are cleared by
 * ClearCache and Reload. ReadOne calls the material_ui hook from RuneEx only when it is set.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using Common;
using Lit = Common.Collections.Generic.Lit;
using UniLua;
using UniLuax;

namespace Database
{
	public class Rune 
	{
		/// <summary>
		/// The dataset name is lower case here, unlike the class name.
		/// </summary>
		private const string DBName = "rune";
		
		#region Static & cache management
		
		static List<int> m_ids = null;
		/// <summary>
		/// All Rune objects handed out come from this cache once read, so callers share instances.
		/// </summary>
		static Lit.Dictionary<int, Rune> m_idCache = new Lit.Dictionary<int, Rune>();
		
		private int m_id;
		private int m_based_property_group_id;
		private float m_battlepower_add;
		/// <summary>
		/// Each string field starts as string.Empty, and ReadOne sets it from the decoded column.
		/// </summary>
		private string m_Description = string.Empty;
		private int m_EquipLevel;
		private int m_exp_group_id;
		private string m_Explain = string.Empty;
		private int m_Icon;
		private int m_inbind;
		private int m_level_up_group_id;
		private int m_max_num;
		private int m_min_num;
		private string m_Name = string.Empty;
		private int m_need_equipit;
		private int m_property_suite_id;
		private int m_quality;
		private int m_random_property_group_id;
		private int m_smeltcost;
		private int m_stage;
		private int m_Subtype;
		private int m_Type;
		private int m_usefulLife;
		/// <summary>
		/// Runs before the first static member access, loading the dataset; MarkAutoLoaded follows
		/// only a successful Load.
		/// </summary>
		static Rune()
		{
			if (LuaDatabase.sharedInstance.Load(DBName))
			{
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(Rune));
			}
		}
		
		public int id { get { return m_id; } }
		public int based_property_group_id { get { return m_based_property_group_id; } }
		public float battlepower_add { get { return m_battlepower_add; } }
		public string Description { get { return m_Description; } }
		public int EquipLevel { get { return m_EquipLevel; } }
		public int exp_group_id { get { return m_exp_group_id; } }
		public string Explain { get { return m_Explain; } }
		public int Icon { get { return m_Icon; } }
		public int inbind { get { return m_inbind; } }
		public int level_up_group_id { get { return m_level_up_group_id; } }
		public int max_num { get { return m_max_num; } }
		public int min_num { get { return m_min_num; } }
		public string Name { get { return m_Name; } }
		public int need_equipit { get { return m_need_equipit; } }
		public int property_suite_id { get { return m_property_suite_id; } }
		public int quality { get { return m_quality; } }
		public int random_property_group_id { get { return m_random_property_group_id; } }
		public int smeltcost { get { return m_smeltcost; } }
		public int stage { get { return m_stage; } }
		public int Subtype { get { return m_Subtype; } }
		public int Type { get { return m_Type; } }
		public int usefulLife { get { return m_usefulLife; } }
		public static string DbName { get { return DBName; } }
		public static Lit.Dictionary<int, Rune> idCacheData { get { return m_idCache; } }
		
		// So that cctor is called 
		public static void Touch() {}
		public static bool EnsureLoaded() { return LuaDatabase.sharedInstance.Load(DBName); }
		public static bool Load() { return LuaDatabase.sharedInstance.Load(DBName); }
		public static bool IsLoaded() { return LuaDatabase.sharedInstance.IsLoaded(DBName); }
		public static bool Unload() { return LuaDatabase.sharedInstance.Unload(DBName); }
		/// <summary>
		/// ClearCache runs after the reload whether or not it succeeded, so later Gets always
		/// reread rows.
		/// </summary>
		public static bool Reload() { bool ret = LuaDatabase.sharedInstance.Reload(DBName); ClearCache(); return ret; }
		
		/// <summary>
		/// Returns the cached row count after a full rebuild; a row whose value is not a table adds
		/// nothing.
		/// </summary>
		public static int CacheAll()
		{
			ClearCache();
			LuaDatabase db = LuaDatabase.sharedInstance; ILuaState L = db.GetLuaState();
			// Saved so the finally block can drop the dataset and anything the iteration leaves on
			// the stack.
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
			// Fetched once per cache lifetime with the first caller's sort and pred; ClearCache
			// sets it back to null.
			if (m_ids == null) 
				m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
			List<int> ret = m_ids;
			// The unsorted path returns the cached list itself, so callers must not change it; the
			// sorted path copies it first, with pred or the default int order.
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
		/// Returns null unless the query is on a table; id is taken from the caller, not from a
		/// column.
		/// </summary>
		private static Rune ReadOne(LuaDatabase.Query q, int id)
		{
			if (q.IsTable())
			{
				Rune data = new Rune();
				
				data.m_id = id;
				data.m_based_property_group_id = q.RawGetInt("based_property_group_id");
				// battlepower_add is the only float column and is read with RawGetFloat.
				data.m_battlepower_add = q.RawGetFloat("battlepower_add");
				// The raw string is passed through Dataset.DecodeFromUtf8 before storing; Explain
				// and Name are read the same way.
				data.m_Description = Dataset.DecodeFromUtf8(q.RawGetString("Description"));
				data.m_EquipLevel = q.RawGetInt("EquipLevel");
				data.m_exp_group_id = q.RawGetInt("exp_group_id");
				data.m_Explain = Dataset.DecodeFromUtf8(q.RawGetString("Explain"));
				data.m_Icon = q.RawGetInt("Icon");
				data.m_inbind = q.RawGetInt("inbind");
				data.m_level_up_group_id = q.RawGetInt("level_up_group_id");
				data.m_max_num = q.RawGetInt("max_num");
				data.m_min_num = q.RawGetInt("min_num");
				data.m_Name = Dataset.DecodeFromUtf8(q.RawGetString("Name"));
				data.m_need_equipit = q.RawGetInt("need_equipit");
				data.m_property_suite_id = q.RawGetInt("property_suite_id");
				data.m_quality = q.RawGetInt("quality");
				data.m_random_property_group_id = q.RawGetInt("random_property_group_id");
				data.m_smeltcost = q.RawGetInt("smeltcost");
				data.m_stage = q.RawGetInt("stage");
				data.m_Subtype = q.RawGetInt("Subtype");
				data.m_Type = q.RawGetInt("Type");
				data.m_usefulLife = q.RawGetInt("usefulLife");
				
				// RuneEx never assigns this hook, so its getter returns null and only the flat
				// columns are read.
				if (RuneEx.onLoadComplexField_material_ui != null) 
					RuneEx.onLoadComplexField_material_ui(data, q);
				
				return data;
			}
			return null;
		}
		
		/// <summary>
		/// Get value by id. Cached.
		/// </summary>
		public static Rune Get(int id)
		{
			// Id 0 short-circuits to null with no cache or dataset access.
			if (0 == id) return null;

			// primary index hit?
			Rune ret = null;
			if (m_idCache.TryGetValue(id, out ret)) return ret;
			
			LuaDatabase db = LuaDatabase.sharedInstance;
			int _ = db.PushDatasetValue(DBName, id);
			ILuaState L = db.GetLuaState();
			// A non-table value is removed from the stack before returning null, and nothing is
			// cached, so a later call retries the lookup.
			if (!L.IsTable(_)) { L.Remove(_); return null; }
			using (LuaDatabase.Query q = db.CreateQuery(_))
			{
				ret = ReadOne(q, id);
				// Stored only on success; later Gets for this id return this same instance from
				// the cache.
				if (ret != null) { m_idCache.Add(id, ret); return ret; }
			}
			
			// not found?
			return null;
		}
	}

	#region Ex

	public class RuneEx
	{
		/// <summary>
		/// Signature for a per-row hook that reads nested columns through the query after the flat
		/// fields are set.
		/// </summary>
		public delegate void LoadComplexField(Rune data, LuaDatabase.Query q);

		/// <summary>
		/// Private with no assignment in this class, so it keeps its null default.
		/// </summary>
		private static LoadComplexField OnLoadComplexField_material_ui;

		static RuneEx()
		{
		}
		
		public static LoadComplexField onLoadComplexField_material_ui { get { return OnLoadComplexField_material_ui; } }
		
	}

	#endregion
};
