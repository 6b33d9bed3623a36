/*
 * Wraps the "fashionCollection" Lua dataset as read-only rows keyed by integer id, and loads the
 * dataset the first time the type is used. Get and CacheAll both turn a Lua table into an object
 * through ReadOne and store it in the shared static id cache. GetKeys keeps the dataset's key list
 * in a separate cache, and Reload and ClearCache empty both caches. ReadOne sets only the id
 * itself, then passes the query to the five hooks published by FashionCollectionEx, which call
 * back into the ReadProperties-based loaders below to fill the per-class property arrays.
 */
using Common;
using System.Collections.Generic;

namespace Database
{
    public class FashionCollection
    {
        #region Basic
        const string DBName = "fashionCollection";
        
        int m_id;
        /// <summary>
        /// Key list stored by the first GetKeys call, in whatever order that call requested; null
        /// means not fetched yet, and ClearCache sets it back to null.
        /// </summary>
        static List<int> m_ids = null;
        /// <summary>
        /// Rows built so far, keyed by id and shared by Get and CacheAll. idCacheData hands out
        /// this same dictionary, not a copy.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, FashionCollection> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, FashionCollection>();
        
        #region PublicProps
        public int id { get { return m_id; } }
        #endregion
        
        /// <summary>
        /// Runs once, before the first use of any static member, so the dataset is requested before
        /// Get or CacheAll query it. DBLoadedItems is told only when Load returns true.
        /// </summary>
        static FashionCollection()
        {
            if(UniLuax.LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(FashionCollection));
        }
        
        public static string DbName { get { return DBName; } }
        public static Common.Collections.Generic.Lit.Dictionary<int, FashionCollection> idCacheData
        {
            get { return m_idCache; }
        }
        
        /// <summary>
        /// The body is empty, so a call does nothing except trigger the static constructor on first
        /// use of the type.
        /// </summary>
        public static void Touch()
        {
        }

        public static bool EnsureLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }

        public static bool Load()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }
        
        public static bool IsLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.IsLoaded(DBName);
        }
                
        public static bool Unload()
        {
            return UniLuax.LuaDatabase.sharedInstance.Unload(DBName);
        }
        
        /// <summary>
        /// The cache is cleared whatever Reload returns, so later Get calls rebuild rows from the
        /// reloaded data instead of handing back objects built before it.
        /// </summary>
        public static bool Reload()
        {
            var reloaded = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            return reloaded;
        }
        
        public static int CacheAll()
        {
            ClearCache();
            var db = UniLuax.LuaDatabase.sharedInstance;
            UniLua.ILuaState state = db.GetLuaState();
            int top = db.GetLuaTop();
            // Restoring the saved top in finally drops the pushed dataset and any iteration
            // leftovers, even if a row read throws.
            try
            {
                db.PushDataset(DBName);
                UniLuax.LuaDatabase.LuaTable_iForEach(state, (state_, id)=>{
                    // Each entry's query is built on the stack top (-1). Entries whose value is
                    // not a table make ReadOne return null, and they are left out of both the
                    // cache and the returned count.
                    using (var q = db.CreateQuery(-1))
                    {
                        var newData = ReadOne(q, id);
                        if (newData != null)
                            m_idCache.Add(id, newData);

                    }
                });
            }
            finally
            {
                db.SetLuaTop(top);
            }
            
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
        /// With sort false, the cached list itself is returned, so a caller's changes to it show up
        /// in later calls. With sort true, a sorted copy is returned and the cache is left as
        /// fetched.
        /// </summary>
        public static List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null)
        {
            if (m_ids == null)
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            // The copy is sorted again because m_ids may have been fetched unsorted by an earlier
            // call. For example, keys cached as [30, 10, 20] come back as [10, 20, 30] under the
            // default comparison.
            if (sort)
            {
                int count = FashionCollection.m_ids.Count;
				List<int> list = new List<int>(count);
				for (int i = 0; i < count; i++)
				{
					list.Add(FashionCollection.m_ids[i]);
				}
				if (pred == null)
				{
					list.Sort();
				}
				else
				{
					list.Sort(pred);
				}
				return list;
            }
            return m_ids;
        }
        #endregion // Basic

        #region Read
        /// <summary>
        /// Returns null when the query is not on a table. Otherwise the id comes from the key
        /// passed in, not from a field of the row.
        /// </summary>
        static FashionCollection ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            if(q.IsTable())
            {
                // Only the id is set here; every other field comes from the hooks below, and a
                // hook is skipped when null. FashionCollectionEx binds them so that Assassin fills
                // BravoProperty, Paladin fills KnightProperty and Wizard fills MagicianProperty.
                var o = new FashionCollection();
                o.m_id = id;
                // inline simple fields and arrays
                
                // inline complex fields and arrays

                if(FashionCollectionEx.onLoadComplexField_Assassin!=null)
                    FashionCollectionEx.onLoadComplexField_Assassin(o, q); // Assassin
                if(FashionCollectionEx.onLoadComplexField_Paladin!=null)
                    FashionCollectionEx.onLoadComplexField_Paladin(o, q); // Paladin
                if(FashionCollectionEx.onLoadComplexField_SoulReaper!=null)
                    FashionCollectionEx.onLoadComplexField_SoulReaper(o, q); // SoulReaper
                if(FashionCollectionEx.onLoadComplexField_Mechanic!=null)
                    FashionCollectionEx.onLoadComplexField_Mechanic(o, q); // Mechanic
                if(FashionCollectionEx.onLoadComplexField_Wizard!=null)
                    FashionCollectionEx.onLoadComplexField_Wizard(o, q); // Wizard

                return o;
            }            
            return null;
        }
        
        /// <summary>
        /// Id 0 returns null without a lookup. A cache hit returns the same instance every time; a
        /// miss reads the row from the dataset, caches it and returns it.
        /// </summary>
        public static FashionCollection Get(int id)
        {
            if (id == 0)
                return null;
            FashionCollection cached;
            if (m_idCache.TryGetValue(id, out cached))
                return cached;
            
            var db = UniLuax.LuaDatabase.sharedInstance;
            int tableIdx = db.PushDatasetValue(DBName, id);
            var state = db.GetLuaState();
            if (state.IsTable(tableIdx))
            {
                using (var q = db.CreateQuery(tableIdx))
                {            
                    var o = ReadOne(q, id);
                    if (o != null)
                    {
                        m_idCache.Add(id, o);
                        return o;
                    }
                }
            }
            else
                state.Remove(tableIdx);
            return null;
        }

        #endregion // Read

        #region ComplexFields

        TProperty[] m_knightProperty;
        TProperty[] m_magicianProperty;
        TProperty[] m_bravoProperty;
        TProperty[] m_soulReaperProperty;
        TProperty[] m_mechanicProperty;

        public TProperty[] KnightProperty { get { return m_knightProperty; } }
        public TProperty[] MagicianProperty { get { return m_magicianProperty; } }
        public TProperty[] BravoProperty { get { return m_bravoProperty; } }
        public TProperty[] SoulReaperProperty { get { return m_soulReaperProperty; } }
        public TProperty[] MechanicProperty { get { return m_mechanicProperty; } }

        // Reads an array of { id, value, calcType } rows; returns null when the field is not a table.
        static TProperty[] ReadProperties(UniLuax.LuaDatabase.Query q, string field)
        {
            // The top is restored in finally, so the value pushed by GetField is popped on every
            // path, including the early null return.
            var state = q.LuaState;
            int top = state.GetTop();
            try
            {
                q.GetField(field);
                if (!state.IsTable(-1))
                    return null;

                Common.DataTable tb = new Common.DataTable();
                Dataset.ReadLuaArray(state, tb);
                // Example row {1001, 2.5, 1} becomes id 1001, value 2.5f and calcType true; a
                // third element of 0 gives calcType false.
                var props = new TProperty[tb.GetArrayCount()];
                for (int i = 0; i < tb.GetArrayCount(); ++i)
                {
                    props[i] = new TProperty();
                    Common.DataTable rt = tb.GetValue(i).ToTable();
                    props[i].id = rt.GetValue(0).ToInteger();
                    props[i].value = (float)rt.GetValue(1).ToNumber();
                    props[i].calcType = rt.GetValue(2).ToInteger() != 0;
                }
                return props;
            }
            finally
            {
                state.SetTop(top);
            }
        }

        /// <summary>
        /// A null result leaves the array untouched, so for a freshly built row the property stays
        /// null when the field is missing or not a table.
        /// </summary>
        public static void onLoadComplexFieldPaladin(FashionCollection data, UniLuax.LuaDatabase.Query q)
        {
            var props = ReadProperties(q, "Paladin");
            if (props != null)
                data.m_knightProperty = props;
        }

        public static void onLoadComplexFieldWizard(FashionCollection data, UniLuax.LuaDatabase.Query q)
        {
            var props = ReadProperties(q, "Wizard");
            if (props != null)
                data.m_magicianProperty = props;
        }

        public static void onLoadComplexFieldAssassin(FashionCollection data, UniLuax.LuaDatabase.Query q)
        {
            var props = ReadProperties(q, "Assassin");
            if (props != null)
                data.m_bravoProperty = props;
        }

        public static void onLoadComplexFieldSoulReaper(FashionCollection data, UniLuax.LuaDatabase.Query q)
        {
            var props = ReadProperties(q, "SoulReaper");
            if (props != null)
                data.m_soulReaperProperty = props;
        }

        public static void onLoadComplexFieldMechanic(FashionCollection data, UniLuax.LuaDatabase.Query q)
        {
            var props = ReadProperties(q, "Mechanic");
            if (props != null)
                data.m_mechanicProperty = props;
        }

        #endregion // ComplexFields
    }
}
