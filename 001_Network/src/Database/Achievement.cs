/*
 * Gives typed access to the "achievement" dataset in the shared UniLuax.LuaDatabase and derives
 * targets, rewards, titles and text from each record's per-step arrays. Loading and caching run
 * through the static constructor, GetKeys, Get and CacheAll; ReadOne copies plain columns, then
 * runs the goal_kill, titleid and reward hooks from AchievementEx. A step has one row in
 * m_rewardTable and one in m_goalKill. Reward position 0 holds a target or the markers -1 and -2.
 * CalculateTotalPointAndDiamend sums positions 1 and 2 into static totals and groups opened ids by
 * type in dicTypeToDetails, which GetAchievementByType reads and ClearCacheEx empties.
 */
using System.Collections.Generic;
using Common;

namespace Database
{
    //------------------------------------------------------------
    // ACHIEVEMENT config database class
    //------------------------------------------------------------
    public class Achievement
    {
        /// <summary>
        /// Dataset name used for every LuaDatabase call in this class.
        /// </summary>
        const string DBName = "achievement";

        int m_id;
        int m_open;
        int m_subtype;
        int m_type;
        string m_describe = string.Empty;
        string m_name = string.Empty;
        string m_show = string.Empty;
        /// <summary>
        /// One row per step. Callers read position 0 as the target or a marker, and positions 1 and
        /// 2 as the amounts added to totalPoints and totalDiamend.
        /// </summary>
        public DataTable m_rewardTable;
        /// <summary>
        /// One row per step, from the goal_kill column. GetGoalKill reads a row's last value, and
        /// GetGoalParameter reads any position.
        /// </summary>
        public DataTable m_goalKill;
        public int m_stepCount;
        /// <summary>
        /// Maps an achievement type to its opened ids. Only CalculateTotalPointAndDiamend fills it,
        /// and ClearCacheEx empties it; ClearCache does not.
        /// </summary>
        static Dictionary<int, List<int>> dicTypeToDetails = new Dictionary<int, List<int>>();

        /// <summary>
        /// Runs before the first use of any static member and loads the dataset. The class is
        /// marked as auto-loaded only when Load returns true.
        /// </summary>
        static Achievement()
        {
            if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Achievement));
            }
        }

        public int id
        {
            get { return m_id; }
        }
        public string describe
        {
            get { return m_describe; }
        }
        public string name
        {
            get { return m_name; }
        }
        public int open
        {
            get { return m_open; }
        }
        public string show
        {
            get { return m_show; }
        }
        public int subtype
        {
            get { return m_subtype; }
        }
        public int type
        {
            get { return m_type; }
        }
        //--------------------------------------------
        // Global
        //--------------------------------------------
        public static string DbName
        {
            get { return DBName; }
        }
        /// <summary>
        /// Exposes the live cache, so changes made through it affect what Get returns.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, Achievement> idCacheData { get { return m_idCache; } }
        /// <summary>
        /// Touch this database class, invoke some functions (e.g. automatically load).
        /// </summary>
        public static void Touch() { }

        /// <summary>
        /// Ensure the database is loaded.
        /// </summary>
        public static bool EnsureLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }

        /// <summary>
        /// Load the database.
        /// </summary>
        public static bool Load()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }

        /// <summary>
        /// Is the database loaded?
        /// </summary>
        public static bool IsLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.IsLoaded(DBName);
        }

        /// <summary>
        /// Unload the database.
        /// </summary>
        public static bool Unload()
        {
            return UniLuax.LuaDatabase.sharedInstance.Unload(DBName);
        }

        /// <summary>
        /// Reload the database. When the database is reloaded, the cache is cleared.
        /// </summary>
        public static bool Reload()
        {
            bool ret = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
            // Drops cached records and keys built from the old data. The derived statics reset by
            // ClearCacheEx are not touched.
            ClearCache();
            return ret;
        }

        /// <summary>
        /// Cache all records of the database.
        /// </summary>
        /// <returns>Returns the cached count, or 0 if something wrong.</returns>
        public static int CacheAll()
        {
            // Starting empty makes the returned count equal to the records read in this pass.
            ClearCache();
            UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
            UniLua.ILuaState lua = db.GetLuaState();
            // Restored in the finally block, so the Lua stack ends at the same height even if a
            // record fails to read.
            int oldtop = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                UniLuax.LuaDatabase.LuaTable_iForEach(lua, delegate (UniLua.ILuaState _L, int id)
                {
                    // Index -1 is the top of the stack, where the iterator leaves the current
                    // entry. Non-table entries give null and are not cached.
                    using (UniLuax.LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        var data = ReadOne(q, id);
                        if (data != null) { m_idCache.Add(id, data); }
                    }
                });
            }
            finally
            {
                db.SetLuaTop(oldtop);
            }
            return m_idCache.Count;
        }

        /// <summary>
        /// Clear the database cache.
        /// </summary>
        public static void ClearCache()
        {
            // The key list and the record cache are dropped together and rebuilt lazily.
            m_idCache.Clear(); m_ids = null;
        }

        static List<int> m_ids = null;
        /// <summary>
        /// Get all id-keys, if sort is true, id-keys will be sorted by (id-traits or pred)
        /// </summary>
        public static List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                // The list is filled once with the first caller's sort arguments. Unsorted calls
                // then return this shared object, and sorted calls return a sorted copy.
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            var ret = m_ids;
            if (sort)
            {
                int n = m_ids.Count;
                ret = new List<int>(n);
                for (int i = 0; i < n; i++) { ret.Add(m_ids[i]); }
                if (pred == null) { ret.Sort(); }
                else { ret.Sort(pred); }
            }
            return ret;
        }

        /// <summary>
        /// Sweep the cache, and remove expired items.
        /// </summary>
        /// <returns>Returns the swept count.</returns>
        public static int Sweep(bool force = false)
        {
            // The dictionary cache has no expiry, so nothing is swept.
            return 0;
        }

        static Common.Collections.Generic.Lit.Dictionary<int, Achievement> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Achievement> { };

        /// <summary>
        /// Takes the id from the key, not from a column. A value that is not a table gives null.
        /// </summary>
        static Achievement ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                var data = new Achievement();
                {
                    data.m_id = id;
                    // The describe, name and show text columns are decoded with
                    // Dataset.DecodeFromUtf8.
                    data.m_describe = Dataset.DecodeFromUtf8(q.RawGetString("describe"));
                    data.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
                    data.m_open = q.RawGetInt("open");
                    data.m_show = Dataset.DecodeFromUtf8(q.RawGetString("show"));
                    data.m_subtype = q.RawGetInt("subtype");
                    data.m_type = q.RawGetInt("type");
                }
                // Hooks run after the plain columns, in the order goal_kill, titleid, reward. A
                // null hook leaves its table field null.
                if (AchievementEx.onLoadComplexField_goal_kill != null)
                {
                    AchievementEx.onLoadComplexField_goal_kill(data, q);
                }
                if (AchievementEx.onLoadComplexField_titleid != null)
                {
                    AchievementEx.onLoadComplexField_titleid(data, q);
                }
                if (AchievementEx.onLoadComplexField_reward != null)
                {
                    AchievementEx.onLoadComplexField_reward(data, q);
                }
                return data;
            }
            return null;
        }

        /// <summary>
        /// Get a record of the database by id.
        /// </summary>
        /// <param name="id">The id of a record.</param>
        /// <returns>Returns the record if found, otherwise return null.</returns>
        public static Achievement Get(int id)
        {
            var internal_id = id;
            // Zero is never looked up and always gives null.
            if (internal_id == 0) { return null; }

            Achievement data = null;
            if (m_idCache.TryGetValue(internal_id, out data))
            {
                return data;
            }
            else
            {
                UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
                int oldtop = db.PushDatasetValue(DBName, internal_id);
                UniLua.ILuaState lua = db.GetLuaState();
                // A value that is not a table is popped and gives null without being cached, so
                // the next call for the same id asks Lua again.
                if (!lua.IsTable(oldtop))
                {
                    lua.Remove(oldtop);
                    return null;
                }
                using (UniLuax.LuaDatabase.Query q = db.CreateQuery(oldtop))
                {
                    data = ReadOne(q, internal_id);
                    if (data != null) { m_idCache.Add(internal_id, data); return data; }
                }
            }
            return null;
        }
        /// <summary>
        /// Resets only the derived statics. The record cache is left to ClearCache.
        /// </summary>
        public static void ClearCacheEx()
        {
            dicTypeToDetails.Clear();
            totalPoints = 0;
            totalDiamend = 0;
        }

        /// <summary>
        /// Sum of reward position 1 over every step of every opened achievement, as of the last
        /// CalculateTotalPointAndDiamend.
        /// </summary>
        static int totalPoints = 0;
        public static int TotalPoints
        {
            get { return totalPoints; }
        }

        /// <summary>
        /// Same kind of sum as totalPoints, taken from reward position 2.
        /// </summary>
        static int totalDiamend = 0;
        public static int TotalDiamend
        {
            get { return totalDiamend; }
        }

        /// <summary>
        /// The setter replaces the whole map, and GetAchievementByType reads the new map from then
        /// on.
        /// </summary>
        public static Dictionary<int, List<int>> DicTypeToDetails
        {
            get
            {
                return dicTypeToDetails;
            }
            set
            {
                dicTypeToDetails = value;
            }
        }

        /// <summary>
        /// Per-step title values from the titleid column, read by GetTitleStepIndex and
        /// GetTitleIndex.
        /// </summary>
        public Common.DataTable m_titleTable;
        internal static void LoadComplexField_titleid(Achievement data, UniLuax.LuaDatabase.Query q)
        {
            data.m_titleTable = Dataset.LoadArray("titleid", q);
        }

        internal static void LoadComplexField_reward(Achievement data, UniLuax.LuaDatabase.Query q)
        {
            data.m_rewardTable = Dataset.LoadArray("reward", q);
        }

        internal static void LoadComplexField_goal_kill(Achievement data, UniLuax.LuaDatabase.Query q)
        {
            data.m_goalKill = Dataset.LoadArray("goal_kill", q);
        }

        public int GetGoalKill(int stepIndex)
        {
            // Takes the step's row and returns its last element; for example, a row of 3, 1001, 50
            // gives 50. A missing row gives -1.
            DataTable td = m_goalKill.GetTable(stepIndex);
            if (td != null)
            {
                return td.GetInteger(td.GetArrayCount() - 1);
            }
            else
            {
                return -1;
            }
        }

        public int GetGoalParameter(int stepIndex, int paraIndex)
        {
            // Returns the value at paraIndex within the step's row, or -1 when the step has no
            // row.
            DataTable td = m_goalKill.GetTable(stepIndex);
            if (td != null)
            {
                return td.GetInteger(paraIndex);
            }
            else
            {
                return -1;
            }
        }

        public List<int> GetReward(int stepIndex)
        {
            List<int> curReward = null;

            // Null when there is no reward table or no row for this step. Otherwise returns a new
            // list copied from the row, so each call allocates.
            if (m_rewardTable != null)
            {
                DataTable rewardTd = m_rewardTable.GetTable(stepIndex);
                if (rewardTd != null)
                {
                    curReward = new List<int>();
                    for (int i = 0; i < rewardTd.GetArrayCount(); i++)
                    {
                        curReward.Add(rewardTd.GetInteger(i));
                    }
                }
                return curReward;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Appends the id to its type's list, creating the list when the first id of that type
        /// arrives.
        /// </summary>
        static void AddAchiToType(Achievement achi)
        {
            List<int> list = null;
            dicTypeToDetails.TryGetValue(achi.type, out list);
            if (list == null)
            {
                list = new List<int>();
                list.Add(achi.id);
                dicTypeToDetails.Add(achi.type, list);
            }
            else
            {
                list.Add(achi.id);
            }
        }
        /// <summary>
        /// 计算累计获得的总钻石，总炎晶石
        /// </summary>
        public static void CalculateTotalPointAndDiamend()
        {
            // The totals restart from zero here, but dicTypeToDetails is not cleared, so
            // ClearCacheEx has to run before a recount or ids are listed again.
            totalPoints = 0;
            totalDiamend = 0;
            List<int> allKeys = Achievement.GetKeys(true);

            for (int i = 0; i < allKeys.Count; i++)
            {
                Achievement actAchi = Achievement.Get(allKeys[i]);
                // Only achievements whose open value is 0 count, both for the totals and for the
                // type map.
                if (actAchi != null && actAchi.open == 0)
                {
                    AddAchiToType(actAchi);
                    // Walks every step row. For example, rows 10, 5, 20 and -1, 8, 30 add 13 to
                    // totalPoints and 50 to totalDiamend.
                    for (int j = 0; j < actAchi.m_rewardTable.GetArrayCount(); j++)
                    {
                        List<int> actStep = actAchi.GetReward(j);
                        totalPoints += actStep[1];
                        totalDiamend += actStep[2];
                    }
                }
            }
        }

        public int GetStepCount()
        {
            // The step count is the number of reward rows.
            return m_rewardTable.GetArrayCount();
        }

        public static List<Achievement> GetAchievementByType(int type)
        {
            List<int> list = null;

            List<Achievement> achieList = null;
            // The map is filled only by CalculateTotalPointAndDiamend, so a type that is absent
            // from it gives null.
            dicTypeToDetails.TryGetValue(type, out list);
            if (list != null )
            {
                if(list.Count > 1)
                {
                    achieList = new List<Achievement>();
                    for (int i = 0; i < list.Count; i++)
                    {
                        achieList.Add(Achievement.Get(list[i]));
                    }
                }
            } 
            return achieList;
        }

        /// <summary>
        /// 获取第几阶的目标数量
        /// </summary>
        /// <param name="stepIndex"></param>
        public int GetTargetNum(int stepIndex)
        {
            // Needs a reward row with at least two entries; otherwise the result is -1.
            List<int> list = GetReward(stepIndex);
            if (list != null && list.Count > 1)
            {
                // A show text without a ']' placeholder has no number to fill in, so the target is
                // 1.
                if (this.show.IndexOf(']') == -1)
                {
                    return 1;
                }
                else
                {
                    // -1 or -2 in position 0 means the target is the last value of the step's
                    // goal_kill array.
                    if (list[0] != -1 && list[0] != -2)
                    {
                        // For example, a show text with [0] and a reward row of 25, 5, 30 gives a
                        // target of 25.
                        return list[0];
                    }
                    else
                    {
                        return GetGoalKill(stepIndex);
                    }
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 获取当前阶以下阶所有获取的钻石总和
        /// </summary>
        /// <param name="stepIndex"></param>
        public int GetTotalDiamendUntilCurrentStep(int stepIndex)
        {
            // This local sum shadows the static totalDiamend, which this method leaves untouched.
            int totalDiamend = 0;
            // Counts only the steps before stepIndex. For example, stepIndex 2 with 20 and 30 at
            // position 2 gives 50, and stepIndex 0 gives 0.
            for (int i = 0; i < stepIndex; i++)
            {
                List<int> list = GetReward(i);
                totalDiamend += list[2];
            }

            return totalDiamend;
        }

        public int GetDiamendCurrentStep(int stepIndex)
        {
            List<int> list = GetReward(stepIndex);
            if (list != null)
            {
                // Position 2 of this step's reward row. A missing row gives 0.
                return list[2];
            }
            return 0;
        }

        /// <summary>
        /// 获取当前已经开启的成就
        /// </summary>
        public static List<int> GetOpenedAchievements()
        {
            // Ids come in ascending order, because GetKeys uses the default comparison when none
            // is given.
            List<int> totalId = Achievement.GetKeys(true);
            List<int> idList = new List<int>();
            for (int i = 0; i < totalId.Count; i++)
            {
                Achievement achi = Achievement.Get(totalId[i]);
                if (achi != null)
                {
                    // Same open == 0 test that CalculateTotalPointAndDiamend applies.
                    if (achi.m_open == 0)
                    {
                        idList.Add(achi.id);
                    }
                }
            }

            return idList;
        }

        /// <summary>
        /// 获取进阶索引,为-1未获得任何索引
        /// </summary>
        public int GetTitleStepIndex()
        {
            // Finds the first non-zero title value; for example, 0, 0, 7, 9 gives 2. An empty
            // array, or one of all zeros, gives -1.
            int arrayCount = m_titleTable.GetArrayCount();
            if (arrayCount == 0)
            {
                return -1;
            }
            int value = 0;
            for (int i = 0; i < arrayCount; i++)
            {
                value = m_titleTable.GetInteger(i);
                if (value != 0)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// 获取当前阶的称号Index
        /// </summary>
        public int GetTitleIndex()
        {
            int stepIndex = GetTitleStepIndex();
            if (stepIndex != -1)
            {
                // With the example above this returns 7. When no step has a title value, the
                // result is 0.
                return m_titleTable.GetInteger(stepIndex);
            }
            return 0;
        }

        public string Getdescription(int rewardId)
        {
            // The parameter is used as a step index into both the reward rows and the goal_kill
            // rows. A missing reward row makes the result null.
            List<int> reward = GetReward(rewardId);

            // Square brackets become braces so the text works as a string.Format template; for
            // example, "Reach [0] kills" becomes "Reach {0} kills".
            string desp = this.show.Replace('[', '{').Replace(']', '}');
            if (reward != null)
            {
                // Text without a closing brace has no placeholder and is returned unchanged.
                if (desp.Contains("}"))
                {
                    switch (reward[0])
                    {
                        case -1:
                            {
                                // For -1, the single placeholder takes the last value of the
                                // step's goal_kill row.
                                return string.Format(desp, GetGoalKill(rewardId).ToString());
                            }
                        case -2:
                            {
                                // For -2, one argument is made per count from StringUtils.CountOf,
                                // and argument i comes from position i of the goal_kill row. For
                                // example, "Defeat {0} x {1}" with a row of 1001, 30 gives "Defeat
                                // 1001 x 30".
                                int countOfoernum = StringUtils.CountOf(desp, '{');
                                string[] para = new string[countOfoernum];
                                for (int i = 0; i < para.Length; i++)
                                {
                                    para[i] = GetGoalParameter(rewardId, i).ToString();
                                }
                                return string.Format(desp, para);
                            }
                        default:
                            {
                                // Any other value is used as the number itself; for example, 50
                                // gives "Reach 50 kills".
                                return string.Format(desp, reward[0]);
                            }
                    }
                }
                else
                {
                    return desp;
                }
            }
            else
            {
                return null;
            }
        }
    }
}
