/*
 * Maps rows of the petWar Lua dataset to read-only PetWar objects cached by id. Get fetches and
 * caches one row, and CacheAll rebuilds the cache from every row. Both delegate to ReadOne, which
 * copies the scalar columns and then runs the loaders PetWarEx exposes for monster, gift_1 and
 * monstericon. The cache and the lazily fetched key list are static and shared, and Reload and
 * ClearCache reset both.
 */
namespace Database {
  using Common;
  using Common.Collections.Generic.Lit;
  using System;
  using System.Collections.Generic;
  using UniLua;
  using UniLuax;

  public class PetWar {

    #region EntryTable
    private const string DBName = "petWar";


    private int m_id;
    private int m_chapter;
    private string m_chapterName = string.Empty;
    private int m_cost;
    private int m_dorpid;
    private int m_exp;
    private int m_money;
    private int m_monsterpower;
    private int m_nextid;
    private int m_point;
    private int m_roundoff;
    #endregion EntryTable

    /// <summary>
    /// Result of the first GetKeys call; ClearCache sets it back to null.
    /// </summary>
    private static List<int> m_ids = null;
    private static Common.Collections.Generic.Lit.Dictionary<int, PetWar> m_idCache = 
        new Common.Collections.Generic.Lit.Dictionary<int, PetWar>();

    /// <summary>
    /// Triggered by the first use of any static member, Touch included; DBLoadedItems is told only
    /// when Load returns true.
    /// </summary>
    static PetWar() {
      if (LuaDatabase.sharedInstance.Load(DBName)) {
        DBLoadedItems.MarkAutoLoaded(DBName, typeof(PetWar));
      }
    }

    public int id => m_id;
    public int chapter => m_chapter;
    public string chapterName => m_chapterName;
    public int cost => m_cost;
    public int dorpid => m_dorpid;
    public int exp => m_exp;
    public int money => m_money;
    public int monsterpower => m_monsterpower;
    public int nextid => m_nextid;
    public int point => m_point;
    public int roundoff => m_roundoff;
    public static string DbName => DBName;
    public static Common.Collections.Generic.Lit.Dictionary<int, PetWar> idCacheData => m_idCache;
    public static void Touch() { }
    public static bool EnsureLoaded() => LuaDatabase.sharedInstance.Load(DBName);
    public static bool Load() => LuaDatabase.sharedInstance.Load(DBName);
    public static bool IsLoaded() => LuaDatabase.sharedInstance.IsLoaded(DBName);
    public static bool Unload() => LuaDatabase.sharedInstance.Unload(DBName);
    public static bool Reload() {
      var ret = LuaDatabase.sharedInstance.Reload(DBName);
      ClearCache();
      return ret;
    }

    /// <summary>
    /// ClearCache runs first so Add meets no leftover ids. Each element of the pushed dataset table
    /// is read through a query at the stack top, skipping non-tables. The original top is restored
    /// in finally.
    /// </summary>
    public static int CacheAll() {
      ClearCache();
      var db = LuaDatabase.sharedInstance;
      var L = db.GetLuaState();
      var top = db.GetLuaTop();
      try {
        db.PushDataset(DBName);
        LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id) {
          using (var q = db.CreateQuery(-1)) {
            var item = ReadOne(q, id);
            if (item != null) {
              m_idCache.Add(id, item);
            }
          }
        });
      } finally {
        db.SetLuaTop(top);
      }
      return m_idCache.Count;
    }

    public static void ClearCache() {
      m_idCache.Clear();
      m_ids = null;
    }

    /// <summary>
    /// No eviction for this cache type, so this always returns 0.
    /// </summary>
    public static int Sweep(bool force = false) => 0;

    /// <summary>
    /// The first call fetches the keys with its flags and stores them. Unsorted calls return that
    /// stored list itself, while sorted calls return a sorted copy, using pred when supplied.
    /// </summary>
    public static List<int> GetKeys(
        bool sort = false,
        Comparison<int> pred = null) {
      if (m_ids == null) {
        m_ids = LuaDatabase.sharedInstance.
            GetDatasetIKeys(DBName, sort, pred);
      }
      var ret = m_ids;
      if (sort) {
        var n = m_ids.Count;
        ret = new List<int>(n);
        for (var i=0; i<n; ++i) {
          ret.Add(m_ids[i]);
        }
        if (pred == null) {
          ret.Sort();
        } else {
          ret.Sort(pred);
        }
      }
      return ret;
    }

    /// <summary>
    /// Null unless the query points at a table. chapterName is the only string column and is
    /// decoded from UTF-8. The array loaders run after the scalars: monster, then gift_1, then
    /// monstericon.
    /// </summary>
    static PetWar ReadOne(LuaDatabase.Query q, int id)
    {
      if (q.IsTable()) {
        var d = new PetWar()
        {
            m_id = id,
            m_chapter = q.RawGetInt("chapter"),
            m_chapterName = Dataset.DecodeFromUtf8(q.RawGetString("chapterName")),
            m_cost = q.RawGetInt("cost"),
            m_dorpid = q.RawGetInt("dorpid"),
            m_exp = q.RawGetInt("exp"),
            m_money = q.RawGetInt("money"),
            m_monsterpower = q.RawGetInt("monsterpower"),
            m_nextid = q.RawGetInt("nextid"),
            m_point = q.RawGetInt("point"),
            m_roundoff = q.RawGetInt("roundoff"),
        };
        if (PetWarEx.onLoadComplexField_monster != null) {
          PetWarEx.onLoadComplexField_monster(d, q);
        }
        if (PetWarEx.onLoadComplexField_gift_1 != null) {
          PetWarEx.onLoadComplexField_gift_1(d, q);
        }
        if (PetWarEx.onLoadComplexField_monstericon != null) {
          PetWarEx.onLoadComplexField_monstericon(d, q);
        }

      return d;
      }
      return null;
    }

    /// <summary>
    /// Id 0 returns null at once, and a cache hit returns the stored object. On a miss a non-table
    /// value is removed from the stack and null is returned; a table row is read and cached before
    /// it is returned.
    /// </summary>
    public static PetWar Get(int id)
    {
      if (id == 0) { return null; }
      PetWar ret = null;
      if (m_idCache.TryGetValue(id, out ret)) { return ret; }
      var db = LuaDatabase.sharedInstance;
      var top = db.PushDatasetValue(DBName, id);
      var L = db.GetLuaState();
      if (!L.IsTable(top)) { L.Remove(top); return null; }
      using (var q = db.CreateQuery(top)) {
        var item = ReadOne(q, id);
        if (item != null) {
          m_idCache.Add(id, item);
          return item;
        }
      }
      return null;
    }

    #region Complex Field

    /// <summary>
    /// These array columns are kept as generic DataTable values, each set by its loader below from
    /// Dataset.LoadArray.
    /// </summary>
    private DataTable m_gift_1;
    public DataTable gift_1 => m_gift_1;

    private DataTable m_monster;
    public DataTable monster => m_monster;

    private DataTable m_monstericon;
    public DataTable monstericon => m_monstericon;

    /// <summary>
    /// The three loaders differ only in the column name and the field they set.
    /// </summary>
    public static void onLoadComplexField_gift_1(PetWar data, LuaDatabase.Query q) {
      data.m_gift_1 = Dataset.LoadArray("gift_1", q);
    }

    public static void onLoadComplexField_monster(PetWar data, LuaDatabase.Query q) {
      data.m_monster = Dataset.LoadArray("monster", q);
    }

    public static void onLoadComplexField_monstericon(PetWar data, LuaDatabase.Query q) {
      data.m_monstericon = Dataset.LoadArray("monstericon", q);
    }

    #endregion Complex Field


  }
}
