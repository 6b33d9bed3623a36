/*
 * Turns rows of the player_desc Lua dataset into read-only PlayerDesc objects held in a static
 * DataCacheLit keyed by id. Get and CacheAll read rows through ReadOne, which copies the scalar
 * columns and then runs the loaders PlayerDescEx exposes for Equip, BornSkill and model. Sweep is
 * forwarded to the cache. The Get*Path helpers build resource paths under Prefab/role from a model
 * name.
 */
namespace Database {
  using Common;
  using Common.Collections.Generic.Lit;
  using System;
  using System.Collections.Generic;
  using UniLua;
  using UniLuax;

  public class PlayerDesc {

    #region EntryTable
    /// <summary>
    /// Dataset key passed to every LuaDatabase call here.
    /// </summary>
    private const string DBName = "player_desc";


    private int m_id;
    private string m_base_model_1 = string.Empty;
    private string m_base_model_2 = string.Empty;
    private string m_base_model_3 = string.Empty;
    private float m_baseattack_rate;
    private string m_BaseSkill = string.Empty;
    private string m_before_morph_vfx = string.Empty;
    private string m_changehighmodel = string.Empty;
    private int m_Energy;
    private string m_fall_vfx = string.Empty;
    private string m_glass_vfx = string.Empty;
    private string m_jobdesc = string.Empty;
    private string m_jobname = string.Empty;
    private string m_model_1 = string.Empty;
    private string m_model_2 = string.Empty;
    private string m_model_3 = string.Empty;
    private string m_morph_vfx = string.Empty;
    private float m_MoveSpeed;
    private int m_normalSkill;
    private int m_player_switch;
    private int m_prime_attribute;
    private int m_prime_energy;
    private int m_prime_energy_restore;
    private int m_sex;
    private int m_stamina;
    private string m_vfx_1 = string.Empty;
    private string m_vfx_2 = string.Empty;
    private string m_vfx_3 = string.Empty;
    #endregion EntryTable

    /// <summary>
    /// Lazily fetched key list, reset by ClearCache.
    /// </summary>
    private static List<int> m_ids = null;
    /// <summary>
    /// Filled by Get and CacheAll; its own Sweep is what the class-level Sweep forwards to.
    /// </summary>
    private static DataCacheLit<int, PlayerDesc> m_idCache = 
        new DataCacheLit<int, PlayerDesc>();

    /// <summary>
    /// Loads the dataset before any static member is first used, so calling Touch is enough to
    /// trigger it; DBLoadedItems records the load only when it succeeds.
    /// </summary>
    static PlayerDesc() {
      if (LuaDatabase.sharedInstance.Load(DBName)) {
        DBLoadedItems.MarkAutoLoaded(DBName, typeof(PlayerDesc));
      }
    }

    public int id => m_id;
    public string base_model_1 => m_base_model_1;
    public string base_model_2 => m_base_model_2;
    public string base_model_3 => m_base_model_3;
    public float baseattack_rate => m_baseattack_rate;
    public string BaseSkill => m_BaseSkill;
    public string before_morph_vfx => m_before_morph_vfx;
    public string changehighmodel => m_changehighmodel;
    public int Energy => m_Energy;
    public string fall_vfx => m_fall_vfx;
    public string glass_vfx => m_glass_vfx;
    public string jobdesc => m_jobdesc;
    public string jobname => m_jobname;
    public string model_1 => m_model_1;
    public string model_2 => m_model_2;
    public string model_3 => m_model_3;
    public string morph_vfx => m_morph_vfx;
    public float MoveSpeed => m_MoveSpeed;
    public int normalSkill => m_normalSkill;
    public int player_switch => m_player_switch;
    public int prime_attribute => m_prime_attribute;
    public int prime_energy => m_prime_energy;
    public int prime_energy_restore => m_prime_energy_restore;
    public int sex => m_sex;
    public int stamina => m_stamina;
    public string vfx_1 => m_vfx_1;
    public string vfx_2 => m_vfx_2;
    public string vfx_3 => m_vfx_3;
    public static string DbName => DBName;
    public static DataCacheLit<int, PlayerDesc> idCacheData => m_idCache;
    public static void Touch() { }
    public static bool EnsureLoaded() => LuaDatabase.sharedInstance.Load(DBName);
    public static bool Load() => LuaDatabase.sharedInstance.Load(DBName);
    public static bool IsLoaded() => LuaDatabase.sharedInstance.IsLoaded(DBName);
    public static bool Unload() => LuaDatabase.sharedInstance.Unload(DBName);
    /// <summary>
    /// Clearing after the reload keeps Get from returning rows built from the old data.
    /// </summary>
    public static bool Reload() {
      var ret = LuaDatabase.sharedInstance.Reload(DBName);
      ClearCache();
      return ret;
    }

    /// <summary>
    /// Empties the cache first so Add sees no duplicate ids. It then reads each element of the
    /// pushed dataset through a query at the stack top, skipping non-tables, and restores the stack
    /// top in finally. Returns the number of cached rows.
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
    /// Passes force through to DataCacheLit.Sweep and returns its result unchanged.
    /// </summary>
    public static int Sweep(bool force = false) => m_idCache.Sweep(force);

    /// <summary>
    /// Keys are fetched once with the first call's flags and reused. Without sort the stored list
    /// itself is returned; with sort a copy is sorted by pred, or ascending when pred is null.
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
    /// Returns null for a non-table query. Only jobdesc and jobname go through DecodeFromUtf8; the
    /// other strings, such as model names and vfx entries, are stored as read. The loaders then run
    /// in order Equip, BornSkill, model, and any that PlayerDescEx leaves null is skipped.
    /// </summary>
    static PlayerDesc ReadOne(LuaDatabase.Query q, int id)
    {
      if (q.IsTable()) {
        var d = new PlayerDesc()
        {
            m_id = id,
            m_base_model_1 = q.RawGetString("base_model_1"),
            m_base_model_2 = q.RawGetString("base_model_2"),
            m_base_model_3 = q.RawGetString("base_model_3"),
            m_baseattack_rate = q.RawGetFloat("baseattack_rate"),
            m_BaseSkill = q.RawGetString("BaseSkill"),
            m_before_morph_vfx = q.RawGetString("before_morph_vfx"),
            m_changehighmodel = q.RawGetString("changehighmodel"),
            m_Energy = q.RawGetInt("Energy"),
            m_fall_vfx = q.RawGetString("fall_vfx"),
            m_glass_vfx = q.RawGetString("glass_vfx"),
            m_jobdesc = Dataset.DecodeFromUtf8(q.RawGetString("jobdesc")),
            m_jobname = Dataset.DecodeFromUtf8(q.RawGetString("jobname")),
            m_model_1 = q.RawGetString("model_1"),
            m_model_2 = q.RawGetString("model_2"),
            m_model_3 = q.RawGetString("model_3"),
            m_morph_vfx = q.RawGetString("morph_vfx"),
            m_MoveSpeed = q.RawGetFloat("MoveSpeed"),
            m_normalSkill = q.RawGetInt("normalSkill"),
            m_player_switch = q.RawGetInt("player_switch"),
            m_prime_attribute = q.RawGetInt("prime_attribute"),
            m_prime_energy = q.RawGetInt("prime_energy"),
            m_prime_energy_restore = q.RawGetInt("prime_energy_restore"),
            m_sex = q.RawGetInt("sex"),
            m_stamina = q.RawGetInt("stamina"),
            m_vfx_1 = q.RawGetString("vfx_1"),
            m_vfx_2 = q.RawGetString("vfx_2"),
            m_vfx_3 = q.RawGetString("vfx_3"),
        };
        if (PlayerDescEx.onLoadComplexField_Equip != null) {
          PlayerDescEx.onLoadComplexField_Equip(d, q);
        }
        if (PlayerDescEx.onLoadComplexField_BornSkill != null) {
          PlayerDescEx.onLoadComplexField_BornSkill(d, q);
        }
        if (PlayerDescEx.onLoadComplexField_model != null) {
          PlayerDescEx.onLoadComplexField_model(d, q);
        }

      return d;
      }
      return null;
    }

    /// <summary>
    /// Id 0 returns null. The cache lookup passes an extra true argument to
    /// DataCacheLit.TryGetValue. On a miss the row is pushed; a non-table value is removed and null
    /// is returned, otherwise the row is read, cached and returned.
    /// </summary>
    public static PlayerDesc Get(int id)
    {
      if (id == 0) { return null; }
      PlayerDesc ret = null;
      if (m_idCache.TryGetValue(id, out ret, true)) { return ret; }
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

    /// <summary>
    /// Fills ModelPathPattern with the name, so "abc" becomes "Prefab/role/abc".
    /// </summary>
    public static string GetModelPath(string model)
    {
      var sb = Common.StringUtils.newStringBuilder;
      return sb.AppendFormat(ModelPathPattern, model).ToString();
    }


    /// <summary>
    /// Uses the same pattern as GetModelPath, so the same name gives the same path.
    /// </summary>
    public static string GetHighModelPath(string highmodel)
    {
      var sb = Common.StringUtils.newStringBuilder;
      return sb.AppendFormat(ModelPathPattern, highmodel).ToString();
    }


    /// <summary>
    /// Also uses ModelPathPattern, so for equal input it matches the other two helpers.
    /// </summary>
    public static string GetChangeHighModelPath(string changehighmodel)
    {
      var sb = Common.StringUtils.newStringBuilder;
      return sb.AppendFormat(ModelPathPattern, changehighmodel).ToString();
    }


    #region Complex Field

    private const string ModelPathPattern = "Prefab/role/{0}";

    /// <summary>
    /// Set by LoadComplexField_Equip; stays null when the row has no Equip table.
    /// </summary>
    private DataTable m_Equip;
    public DataTable Equip => m_Equip;


    /// <summary>
    /// Set from the model column by LoadComplexField_CreateEquip and exposed as Model.
    /// </summary>
    private DataTable m_Model;
    public DataTable Model => m_Model;

    private DataTable m_baseSkill;

    /// <summary>
    /// Reads the model column. When GetField leaves a table on the stack top, it is copied into a
    /// new DataTable in m_Model. The stack top saved at entry is restored in finally, which removes
    /// the pushed value even if reading throws.
    /// </summary>
    internal static void LoadComplexField_CreateEquip(PlayerDesc data, LuaDatabase.Query q) {
      ILuaState lua = q.LuaState;
      int top = lua.GetTop();
      try {
        q.GetField("model");
        if (lua.IsTable(-1)) {
          data.m_Model = new DataTable();
          Dataset.ReadLuaArray(lua, data.m_Model);
        }
      } finally {
        lua.SetTop(top);
      }
    }

    /// <summary>
    /// Same steps for the Equip column: a table value is copied into a new DataTable in m_Equip,
    /// and any other value leaves m_Equip untouched.
    /// </summary>
    internal static void LoadComplexField_Equip(PlayerDesc data, LuaDatabase.Query q) {
      ILuaState lua = q.LuaState;
      int top = lua.GetTop();
      try {
        q.GetField("Equip");
        if (lua.IsTable(-1)) {
          data.m_Equip = new DataTable();
          Dataset.ReadLuaArray(lua, data.m_Equip);
        }
      } finally {
        lua.SetTop(top);
      }
    }

    internal static void LoadComplexField_BaseSkill(PlayerDesc data, LuaDatabase.Query q) {
      ILuaState lua = q.LuaState;
      int top = lua.GetTop();
      try {
        q.GetField("BaseSkill");
        if (lua.IsTable(-1)) {
          data.m_baseSkill = new DataTable();
          Dataset.ReadLuaArray(lua, data.m_baseSkill);
        }
      } finally {
        lua.SetTop(top);
      }
    }

    #endregion Complex Field


  }
}
