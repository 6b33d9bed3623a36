/*
 * Loads rows of the petTreasure Lua dataset into read-only PetTreasure objects and keeps them in a
 * static id cache. Get reads one row on demand and CacheAll reads every row. Both go through
 * ReadOne, which copies the scalar columns and then runs the array-column loaders that
 * PetTreasureEx exposes. Reload and ClearCache empty the shared cache and the key list, so later
 * reads come from the current dataset.
 */
namespace Database {
  using Common;
  using Common.Collections.Generic.Lit;
  using System;
  using System.Collections.Generic;
  using UniLua;
  using UniLuax;

  public class PetTreasure {

    /// <summary>
    /// One entry of the fixed or bonus lists, filled from a two-value Lua row: position 0 becomes
    /// itemId and position 1 becomes itemNum.
    /// </summary>
    public class treasure
    {
    	public int itemId;
    	public int itemNum;
    }

    /// <summary>
    /// One entry of the bonusprobability list, filled from a three-value row in the order
    /// battle_from, battle_to, probability.
    /// </summary>
    public class bonusprobability
    {
    	public int battle_from;
    	public int battle_to;
    	public double probability;
    }

    #region EntryTable
    private const string DBName = "petTreasure";


    private int m_id;
    private string m_name = string.Empty;
    private int m_number;
    private int m_time;
    private int m_type;
    #endregion EntryTable

    /// <summary>
    /// Filled lazily by GetKeys and set back to null by ClearCache, so the next GetKeys call
    /// fetches the keys again.
    /// </summary>
    private static List<int> m_ids = null;
    /// <summary>
    /// Filled by Get and CacheAll; nothing here evicts entries, because Sweep does nothing.
    /// </summary>
    private static Common.Collections.Generic.Lit.Dictionary<int, PetTreasure> m_idCache = 
        new Common.Collections.Generic.Lit.Dictionary<int, PetTreasure>();

    /// <summary>
    /// Runs before the first use of any static member, so the dataset is loaded before Get,
    /// CacheAll or GetKeys run; DBLoadedItems records the load only when it succeeds.
    /// </summary>
    static PetTreasure() {
      if (LuaDatabase.sharedInstance.Load(DBName)) {
        DBLoadedItems.MarkAutoLoaded(DBName, typeof(PetTreasure));
      }
    }

    public int id => m_id;
    public string name => m_name;
    public int number => m_number;
    public int time => m_time;
    public int type => m_type;
    public static string DbName => DBName;
    public static Common.Collections.Generic.Lit.Dictionary<int, PetTreasure> idCacheData => m_idCache;
    /// <summary>
    /// Has no body; calling it only forces the static constructor, and with it the dataset load, to
    /// run.
    /// </summary>
    public static void Touch() { }
    public static bool EnsureLoaded() => LuaDatabase.sharedInstance.Load(DBName);
    public static bool Load() => LuaDatabase.sharedInstance.Load(DBName);
    public static bool IsLoaded() => LuaDatabase.sharedInstance.IsLoaded(DBName);
    public static bool Unload() => LuaDatabase.sharedInstance.Unload(DBName);
    /// <summary>
    /// The cache is cleared whatever Reload returned, so Get cannot hand back rows built from the
    /// old data.
    /// </summary>
    public static bool Reload() {
      var ret = LuaDatabase.sharedInstance.Reload(DBName);
      ClearCache();
      return ret;
    }

    /// <summary>
    /// Clearing first means Add meets no ids cached earlier. Each dataset element is read through a
    /// query on the stack top, and non-table elements are skipped. The finally block restores the
    /// stack top even if a read throws.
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
    /// The plain dictionary cache has no eviction, so this reports zero entries removed.
    /// </summary>
    public static int Sweep(bool force = false) => 0;

    /// <summary>
    /// Keys are fetched once, with the flags of that first call, and then reused. An unsorted call
    /// returns the stored list itself, so a caller's changes show in later calls. A sorted call
    /// sorts a copy, by pred if given and otherwise ascending.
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
    /// Returns null unless the query points at a table. Only name is decoded from UTF-8. The
    /// loaders then run in order bonusprobability, fixed, bonus, and each leaves its array null
    /// when the column is not a table.
    /// </summary>
    static PetTreasure ReadOne(LuaDatabase.Query q, int id)
    {
      if (q.IsTable()) {
        var d = new PetTreasure()
        {
            m_id = id,
            m_name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            m_number = q.RawGetInt("number"),
            m_time = q.RawGetInt("time"),
            m_type = q.RawGetInt("type"),
        };
        if (PetTreasureEx.onLoadComplexField_bonusprobability != null) {
          PetTreasureEx.onLoadComplexField_bonusprobability(d, q);
        }
        if (PetTreasureEx.onLoadComplexField_fixed != null) {
          PetTreasureEx.onLoadComplexField_fixed(d, q);
        }
        if (PetTreasureEx.onLoadComplexField_bonus != null) {
          PetTreasureEx.onLoadComplexField_bonus(d, q);
        }

      return d;
      }
      return null;
    }

    /// <summary>
    /// Id 0 yields null without touching Lua. On a cache miss the row is pushed onto the stack. A
    /// non-table value is removed and null is returned; a table row is read, cached and returned.
    /// </summary>
    public static PetTreasure Get(int id)
    {
      if (id == 0) { return null; }
      PetTreasure ret = null;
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

    private treasure[] m_Fixed;
    public treasure[] fixed_0 => m_Fixed;

    private treasure[] m_bonus;
    public treasure[] bonus => m_bonus;

    private bonusprobability[] m_bonusprobability;
    public bonusprobability[] bability => m_bonusprobability;

    /// <summary>
    /// GetField leaves the bonus value on the stack top; if it is a table, each row's values 0 and
    /// 1 become itemId and itemNum, so the row {101, 5} gives 101 and 5. Restoring the saved top in
    /// finally drops the pushed value.
    /// </summary>
    internal static void onLoadComplexField_bonus(PetTreasure data, LuaDatabase.Query q) {
      ILuaState lua = q.LuaState;
      int top = lua.GetTop();
      try {
        q.GetField("bonus");
        if (lua.IsTable(-1)) {
          DataTable dataTable = new DataTable();
          Dataset.ReadLuaArray(lua, dataTable);
          data.m_bonus = new treasure[dataTable.GetArrayCount()];
          for (int i = 0; i < dataTable.GetArrayCount(); i++) {
            data.m_bonus[i] = new treasure();
            DataTable subTable = dataTable.GetTable(i);
            data.m_bonus[i].itemId = subTable.GetValue(0).ToInteger();
            data.m_bonus[i].itemNum = subTable.GetValue(1).ToInteger();
          }
        }
      } finally {
        lua.SetTop(top);
      }
    }

    /// <summary>
    /// Same steps as the bonus loader, for the fixed column, stored in m_Fixed.
    /// </summary>
    internal static void onLoadComplexField_fixed(PetTreasure data, LuaDatabase.Query q) {
      ILuaState lua = q.LuaState;
      int top = lua.GetTop();
      try {
        q.GetField("fixed");
        if (lua.IsTable(-1)) {
          DataTable dataTable = new DataTable();
          Dataset.ReadLuaArray(lua, dataTable);
          data.m_Fixed = new treasure[dataTable.GetArrayCount()];
          for (int i = 0; i < dataTable.GetArrayCount(); i++) {
            data.m_Fixed[i] = new treasure();
            DataTable subTable = dataTable.GetTable(i);
            data.m_Fixed[i].itemId = subTable.GetValue(0).ToInteger();
            data.m_Fixed[i].itemNum = subTable.GetValue(1).ToInteger();
          }
        }
      } finally {
        lua.SetTop(top);
      }
    }

    /// <summary>
    /// Rows hold three values: 0 and 1 are read as integers and 2 through ToNumber, so the row {1,
    /// 10, 0.25} keeps its fraction as probability 0.25.
    /// </summary>
    internal static void onLoadComplexField_bonusprobability(PetTreasure data, LuaDatabase.Query q) {
      ILuaState lua = q.LuaState;
      int top = lua.GetTop();
      try {
        q.GetField("bonusprobability");
        if (lua.IsTable(-1)) {
          DataTable dataTable = new DataTable();
          Dataset.ReadLuaArray(lua, dataTable);
          data.m_bonusprobability = new bonusprobability[dataTable.GetArrayCount()];
          for (int i = 0; i < dataTable.GetArrayCount(); i++) {
            data.m_bonusprobability[i] = new bonusprobability();
            DataTable subTable = dataTable.GetTable(i);
            data.m_bonusprobability[i].battle_from = subTable.GetValue(0).ToInteger();
            data.m_bonusprobability[i].battle_to = subTable.GetValue(1).ToInteger();
            data.m_bonusprobability[i].probability = subTable.GetValue(2).ToNumber();
          }
        }
      } finally {
        lua.SetTop(top);
      }
    }

    #endregion Complex Field


  }
}
