/*
 * Presents the "fumo_bidding" Lua dataset as read-only rows keyed by integer id, with eleven
 * integer columns and an item list. ReadOne builds a row from a Lua table. Get uses it to cache
 * one id at a time, and CacheAll uses it to fill the cache from the whole dataset. After the
 * scalar columns, ReadOne calls the loader from Fumo_biddingEx, bound to onLoadComplexField_item,
 * which turns the itemid field into BiddingItem entries.
 */
using Common;
using System.Collections.Generic;

namespace Database
{
    public class Fumo_bidding
    {
        #region Basic
        const string DBName = "fumo_bidding";
        
        int m_id;
        int m_addmoney;
        int m_airwall;
        int m_auctionnumber;
        int m_bidding;
        int m_ceiling;
        int m_currencytype;
        int m_mapid;
        int m_monsterintegral;
        int m_premium;
        int m_price;
        int m_time;
        /// <summary>
        /// Null until GetKeys first runs; ClearCache sets it back to null so the next GetKeys call
        /// fetches the keys again.
        /// </summary>
        static List<int> m_ids = null;
        /// <summary>
        /// Rows read so far, keyed by id. Get and CacheAll add to it; Reload and ClearCache empty
        /// it.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, Fumo_bidding> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Fumo_bidding>();
        
        #region PublicProps
        public int id { get { return m_id; } }
        public int addmoney { get { return m_addmoney; } }
        public int airwall { get { return m_airwall; } }
        public int auctionnumber { get { return m_auctionnumber; } }
        public int bidding { get { return m_bidding; } }
        public int ceiling { get { return m_ceiling; } }
        public int currencytype { get { return m_currencytype; } }
        public int mapid { get { return m_mapid; } }
        public int monsterintegral { get { return m_monsterintegral; } }
        public int premium { get { return m_premium; } }
        public int price { get { return m_price; } }
        public int time { get { return m_time; } }
        #endregion
        
        /// <summary>
        /// Triggered by the first access to the type, so every static call below finds the dataset
        /// already requested. DBLoadedItems records it only when Load returns true.
        /// </summary>
        static Fumo_bidding()
        {
            if(UniLuax.LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Fumo_bidding));
        }
        
        public static string DbName { get { return DBName; } }
        public static Common.Collections.Generic.Lit.Dictionary<int, Fumo_bidding> idCacheData
        {
            get { return m_idCache; }
        }
        
        /// <summary>
        /// The body does nothing; its only effect is initialising the type, which runs the static
        /// constructor.
        /// </summary>
        public static void Touch()
        {
        }

        /// <summary>
        /// Same call as Load: both pass straight to the shared LuaDatabase for this dataset name.
        /// </summary>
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
        
        public static bool Reload()
        {
            var reloaded = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            return reloaded;
        }
        
        /// <summary>
        /// Clears the cache first, then reads every entry of the dataset. The returned count is the
        /// number of table entries that produced a row.
        /// </summary>
        public static int CacheAll()
        {
            ClearCache();
            var db = UniLuax.LuaDatabase.sharedInstance;
            UniLua.ILuaState state = db.GetLuaState();
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                UniLuax.LuaDatabase.LuaTable_iForEach(state, (state_, id)=>{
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
                // Restoring the top drops the pushed dataset even if a read throws partway
                // through.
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
        /// The key list is fetched once, with the first call's sort and pred. For example, a first
        /// unsorted call fixes m_ids in dataset order, and a later call with sort true still gets a
        /// sorted copy because the copy is sorted here.
        /// </summary>
        public static List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null)
        {
            if (m_ids == null)
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            if (sort)
            {
                int count = Fumo_bidding.m_ids.Count;
				List<int> list = new List<int>(count);
				for (int i = 0; i < count; i++)
				{
					list.Add(Fumo_bidding.m_ids[i]);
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
        /// Returns null for non-table input. Otherwise each scalar column is read by its key, and
        /// the id comes from the parameter.
        /// </summary>
        static Fumo_bidding ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            if(q.IsTable())
            {
                var o = new Fumo_bidding();
                o.m_id = id;
                // inline simple fields and arrays
                o.m_addmoney = q.RawGetInt("addmoney");
                o.m_airwall = q.RawGetInt("airwall");
                o.m_auctionnumber = q.RawGetInt("auctionnumber");
                o.m_bidding = q.RawGetInt("bidding");
                o.m_ceiling = q.RawGetInt("ceiling");
                o.m_currencytype = q.RawGetInt("currencytype");
                o.m_mapid = q.RawGetInt("mapid");
                o.m_monsterintegral = q.RawGetInt("monsterintegral");
                o.m_premium = q.RawGetInt("premium");
                o.m_price = q.RawGetInt("price");
                o.m_time = q.RawGetInt("time");
                
                // inline complex fields and arrays

                if(Fumo_biddingEx.onLoadComplexField_itemid!=null)
                    Fumo_biddingEx.onLoadComplexField_itemid(o, q); // itemid

                return o;
            }            
            return null;
        }
        
        /// <summary>
        /// Id 0 is rejected up front. Other ids are served from the cache, or read from the dataset
        /// and then cached.
        /// </summary>
        public static Fumo_bidding Get(int id)
        {
            if (id == 0)
                return null;
            Fumo_bidding cached;
            if (m_idCache.TryGetValue(id, out cached))
                return cached;
            
            var db = UniLuax.LuaDatabase.sharedInstance;
            int tableIdx = db.PushDatasetValue(DBName, id);
            var state = db.GetLuaState();
            // In the non-table case the pushed value is popped; in the table case the row read
            // through the query is returned.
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

        #region Field item
        /// <summary>
        /// One entry of the item list, built from a two-element row [itemId, itemNum].
        /// </summary>
        public class BiddingItem
        {
            public int itemId;
            public int itemNum;
        }
        
        /// <summary>
        /// Stays null when the itemid field is missing or is not a table.
        /// </summary>
        BiddingItem[] m_item;
        
        public BiddingItem[] item { get { return m_item; } }
        
        /// <summary>
        /// Reads the itemid field, not a field named item, and replaces m_item with a new array
        /// sized to the row count. Example: itemid = {{2001, 5}, {2002, 1}} gives two entries,
        /// itemId 2001 with itemNum 5 and itemId 2002 with itemNum 1.
        /// </summary>
        internal static void onLoadComplexField_item(Fumo_bidding data, UniLuax.LuaDatabase.Query q)
        {
            var state = q.LuaState;
            // The saved top is restored in finally, which pops the field and the array reads
            // whether or not the field was a table.
            int top = state.GetTop();
            try
            {
                q.GetField("itemid");
                if (state.IsTable(-1))
                {
                    Common.DataTable tb = new Common.DataTable();

                    Dataset.ReadLuaArray(state, tb);
                    data.m_item = new BiddingItem[tb.GetArrayCount()];
                    for (int i = 0; i < tb.GetArrayCount(); ++i)
                    {
                        // item returns m_item, so this fills the array allocated just above.
                        data.item[i] = new BiddingItem();
                        Common.DataTable rt = tb.GetTable(i);
                        data.m_item[i].itemId = rt.GetValue(0).ToInteger();
                        data.m_item[i].itemNum = rt.GetValue(1).ToInteger();
                    }
                }
            }
            finally
            {
                state.SetTop(top);
            }
        }
        #endregion // Field item

        #endregion // ComplexFields
    }
}
