/*
 * Maps rows of the rune_basePro Lua dataset to RuneBasePro objects that carry only their id,
 * cached by that id. Get reads one row on demand and CacheAll reads them all, both through
 * ReadOne. The static cache and key list are shared and reset by ClearCache and Reload.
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
	public class RuneBasePro 
	{
		private const string DBName = "rune_basePro";
		
		#region Static & cache management
		
		static List<int> m_ids = null;
		/// <summary>
		/// Shared id cache; a present entry means that row existed as a table when it was read.
		/// </summary>
		static Lit.Dictionary<int, RuneBasePro> m_idCache = new Lit.Dictionary<int, RuneBasePro>();
		
		private int m_id;
		/// <summary>
		/// Loads the dataset on first use of the type; MarkAutoLoaded is called only when Load
		/// succeeds.
		/// </summary>
		static RuneBasePro()
		{
			if (LuaDatabase.sharedInstance.Load(DBName))
			{
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(RuneBasePro));
			}
		}
		
		public int id { get { return m_id; } }
		public static string DbName { get { return DBName; } }
		public static Lit.Dictionary<int, RuneBasePro> idCacheData { get { return m_idCache; } }
		
		// So that cctor is called 
		public static void Touch() {}
		public static bool EnsureLoaded() { return LuaDatabase.sharedInstance.Load(DBName); }
		public static bool Load() { return LuaDatabase.sharedInstance.Load(DBName); }
		public static bool IsLoaded() { return LuaDatabase.sharedInstance.IsLoaded(DBName); }
		public static bool Unload() { return LuaDatabase.sharedInstance.Unload(DBName); }
		/// <summary>
		/// The cache is cleared after reloading so ids dropped from the data are not still served
		/// from the cache.
		/// </summary>
		public static bool Reload() { bool ret = LuaDatabase.sharedInstance.Reload(DBName); ClearCache(); return ret; }
		
		/// <summary>
		/// Counts rows that are tables; each becomes an id-only object in the cache.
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
			// Cached until ClearCache, so the sort and pred of the first call shape the stored
			// list.
			if (m_ids == null) 
				m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
			List<int> ret = m_ids;
			// Returns a sorted copy when sort is set, otherwise the shared cached list.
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
		/// No columns are read, so the object records only that the row exists as a table under
		/// this id.
		/// </summary>
		private static RuneBasePro ReadOne(LuaDatabase.Query q, int id)
		{
			if (q.IsTable())
			{
				RuneBasePro data = new RuneBasePro();
				
				data.m_id = id;
				
				return data;
			}
			return null;
		}
		
		/// <summary>
		/// Get value by id. Cached.
		/// </summary>
		public static RuneBasePro Get(int id)
		{
			// Zero returns null immediately.
			if (0 == id) return null;

			// primary index hit?
			RuneBasePro ret = null;
			if (m_idCache.TryGetValue(id, out ret)) return ret;
			
			LuaDatabase db = LuaDatabase.sharedInstance;
			int _ = db.PushDatasetValue(DBName, id);
			ILuaState L = db.GetLuaState();
			// Pops the non-table value and returns null; a later call for the same id checks the
			// dataset again.
			if (!L.IsTable(_)) { L.Remove(_); return null; }
			using (LuaDatabase.Query q = db.CreateQuery(_))
			{
				ret = ReadOne(q, id);
				// Because ReadOne copies only the id, a non-null result is in effect a cached
				// existence check.
				if (ret != null) { m_idCache.Add(id, ret); return ret; }
			}
			
			// not found?
			return null;
		}
	}
};
