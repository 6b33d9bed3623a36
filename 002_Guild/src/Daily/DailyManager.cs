/*
 * Keeps the client-side list of daily activities, decides which of them are available right now,
 * and reacts to the server messages that change that. LoadData builds one DailyInfo per
 * DailyInterface key, with CheckValid as its check. ChangeDailyInfo re-runs that check when a
 * server message, a scheduled clock callback or an activity-state update arrives, and
 * SortAndUpdate then re-sorts the list and refreshes the main panel's activity tip. Counters,
 * activity phases, boss, question-and-answer and escort data are cached in fields that CheckValid,
 * GetMapEnterCount and panels read later. Initialize and InitDailyInfo must run before messages
 * and clicks arrive; Uninitialize releases the handler bindings and signal hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PelnoTra;
using Common;
using UnityEngine;
using Database;
using Network;
using Network.Messages;
using MapElement;
using NewMission;
using Game;
using Locale;

namespace Daily
{
    //负责所有日常信息相关的Manager，并由Root管理
    public class DailyManager : Singleton<DailyManager>
    {
        #region member
        /// <summary>
        /// Cached result of the last GetAllVfxState call made by SortAndUpdate; true when at least
        /// one valid, active daily needs the highlight effect.
        /// </summary>
        bool activityVfx = false;
        /// <summary>
        /// Kept sorted by DailyInfoComparer after every add or change, so list order is display
        /// priority: valid entries first, then entries needing the effect, then ascending sortId.
        /// </summary>
        public List<DailyInfo> m_dailyInfo = new List<DailyInfo>();
        DailyInfoComparer m_comparer = new DailyInfoComparer();

        /// <summary>
        /// Latest queue message, replaced whole on each arrival and null until the first one comes
        /// in.
        /// </summary>
        public GS2U_QueueNumber m_QueueNumber = null;

        /// <summary>
        /// Latest attacker/defender quota reply, stored before the open DailyPanel is asked to
        /// refresh Daily_14.
        /// </summary>
        public Network.Messages.GS2U_AttackerDefenderQuotaNumberAck m_GS2U_AttackerDefenderQuotaNumberAck = null;


        /// <summary>
        /// Null until the server reports the goblin state; CheckValid and the Daily_11 click path
        /// both treat null as closed.
        /// </summary>
        public Network.Messages.GS2U_Goblin_Open_State m_Goblin_Open_State;

        /// <summary>
        /// Starts at 1 so NewYearMission stays hidden, because CheckValid shows it only when the
        /// count is 0 or below, until a counter of type 41 and ID 1 supplies the real value.
        /// </summary>
        public  int m_newYearMissionCount = 1;

        /// <summary>
        /// Holds every handler binding made in Initialize; disposing it in Uninitialize drops them
        /// all at once.
        /// </summary>
        private NetMessageReg m_msgReg = null;
        /// <summary>
        /// Monster ID from the "defendcity_chest" setup, matched against the IDs of type-19 daily
        /// counters; it stays 0 when the setup or its Chaos entry is missing.
        /// </summary>
        private int m_guardSkyCityCollectionId = 0;
        /// <summary>
        /// Value of the matching type-19 counter; GetMapEnterCountByType clamps it to 1 when it is
        /// read for Daily_10.
        /// </summary>
        private int m_guardSkyCity = 0;
        /// <summary>
        /// Value of the type-6, ID-1 counter; GetMapEnterCountByType clamps it to 15 for Daily_3.
        /// </summary>
        public int Time_DailyCount = 0;

        /// <summary>
        /// Last boss-battle state. An m_flag of 0 is the state in which CheckValid shows Daily_2
        /// and a type-2 NPC talk sends the enter request.
        /// </summary>
        public GS2U_BossBattleState m_bossBattleInfo = null;
        /// <summary>
        /// Dropped to null when a new state with flag 0 arrives, then replaced by each rank result.
        /// </summary>
        public GS2U_BossBattleRankResult m_bossBattleRank = null;
        /// <summary>
        /// Replaced wholesale by the init message; death notices then patch its entries in place,
        /// found by map ID.
        /// </summary>
        public List<WildBossInfo> m_wildBossInfo = null;
        /// <summary>
        /// Rebuilt from scratch on every kill-rank message and handed to the rank panel.
        /// </summary>
        public List<BattleInfo> m_battleInfoStore = new List<BattleInfo>();
        /// <summary>
        /// Filled in Initialize from column 0 of every "fightall_statue" row and cleared in
        /// Uninitialize; Initialize appends without clearing first.
        /// </summary>
        public List<int> m_KingWarNPCIdList = new List<int>();
        #endregion

        #region method
        /// <summary>
        /// A null check delegate is ignored and no entry is created. Every add re-sorts the whole
        /// list and refreshes the activity tip, so loading N keys sorts N times. Duplicate types
        /// are accepted, but ChangeDailyInfo only ever re-checks the first entry of a type.
        /// </summary>
        public void AddDailyInfo(DailyType type, CheckIsValid check)
        {
            if (null != check)
            {
                DailyInfo info = new DailyInfo(type, check);
                m_dailyInfo.Add(info);
                SortAndUpdate(info);
            }
        }


        /// <summary>
        /// Only the first entry of the given type is re-checked. The break matters because
        /// SortAndUpdate reorders the list under the loop. A type with no entry is a no-op.
        /// </summary>
        public void ChangeDailyInfo(DailyType type)
        {
            for (int i = 0; i < m_dailyInfo.Count; ++i)
            {
                if (m_dailyInfo[i].type == type)
                {
                    // ckeckDel is the check passed to AddDailyInfo, which is CheckValid for
                    // entries created by LoadData; its result is stored before the sort uses it.
                    m_dailyInfo[i].isValid = m_dailyInfo[i].ckeckDel(type);
                    SortAndUpdate(m_dailyInfo[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// Looks the entry up by numeric type. When none matches, the static overload receives null
        /// and reports the daily as active.
        /// </summary>
        public bool IsDailyActive(int type)
        {
            DailyInfo info = null;
            for (int i = 0; i < m_dailyInfo.Count; ++i)
            {
                DailyInfo item = m_dailyInfo[i];
                if (item != null && (int)item.type == type)
                {
                    info = item;
                    break;
                }
            }
            return IsDailyActive(info);
        }

        /// <summary>
        /// Combines the entry's own open condition with the server switch. Example:
        /// OPEN_CONDITION_PLAYER_LEVEL with parameter 30 is active for a level-30 player and
        /// inactive at 29. Any other condition leaves the first part true. A null entry is active
        /// and skips the server check entirely.
        /// </summary>
        public static bool IsDailyActive(DailyInfo info)
        {
            bool active = true;
            if (null != info)
            {
                switch (info.openconditions)
                {
                    case PlayMethod.OPEN_CONDITION_PLAYER_LEVEL:
                        {
                            active = info.parameter <= ItemCheck.GetLevel;
                        }
                        break;
                    case PlayMethod.OPEN_CONDITION_PRE_MISSION:
                        {
                            // The prerequisite mission only needs to be accepted, not finished,
                            // for the daily to open.
                            MissionManager mngr = MissionManager.Instance;
                            active = mngr.IsMissionAccepted(info.parameter) || mngr.IsMissionCompleted(info.parameter);
                        }
                        break;
                }
                active = active && DailyServerActive(info.type);
            }

            return active;
        }

        /// <summary>
        /// Types without a case are active. Most cases read a server bool directly, but Daily_4,
        /// Daily_2, CrossServerBattle and CrossServerArena negate it, so for those types a true
        /// setting turns the daily off.
        /// </summary>
        public static bool DailyServerActive(DailyType type)
        {
            bool ret = true;
            GameSettingData setting = Singleton<GameSettingData>.Instance;
            switch (type)
            {
                case DailyType.DarkLand:
                    // DarkLand follows the visibility of the main menu entry instead of a server
                    // setting.
                    ret = MainMenuPanel.IsMenuActive(TMenuType.DarkLand);
                    break;
                case DailyType.Daily_3:
                    ret = setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_OutOfFuliDao);
                    break;
                case DailyType.Daily_11:
                    ret = setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_BonusMonster);
                    break;
                case DailyType.Daily_4:
                    ret = !setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_BravetrialCayon);
                    break;
                case DailyType.Daily_7:
                    ret = setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_KeyLuzeBoss);
                    break;
                case DailyType.Daily_2:
                    ret = !setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_BossBattle);
                    break;
                case DailyType.QuastionAndAnswer:
                    ret = setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_QAAndA);
                    break;
                case DailyType.Daily_10:
                    ret = setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_Tower);
                    break;
                case DailyType.NewYearMission:
                    ret = setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_NewYear);
                    break;
                case DailyType.CrossServerBattle:
                    ret = !setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_CrossBatter);
                    break;
                case DailyType.CrossServerArena:
                    ret = !setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_CrossArena);
                    break;
                case DailyType.Daily_14:
                    ret = setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_WorldWar);
                    break;
                case DailyType.Daily_17:
                    ret = setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_WorldEscort);

                    break;
                case DailyType.Daily_20:
                    ret = setting.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_WorldEscort);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// The info argument only decides whether the main-left tips button is touched; the sort,
        /// the cached effect flag and the activity panel state are refreshed whichever entry
        /// changed. Because the sort happens first, the index passed on is the type of the
        /// highest-priority entry that qualifies.
        /// </summary>
        private void SortAndUpdate(DailyInfo info)
        {
            m_dailyInfo.Sort(m_comparer);

            int index = 0;
            bool hasVfx = GetAllVfxState(ref index);
            activityVfx = hasVfx;
            MainPanel mp = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
            ActivityPanel ap = (null != mp) ? mp.m_activity : null;

            if (info.needVfx && (null != mp))
            {
                // The tip is lit only when some entry qualifies and the activity panel reports
                // daily as open; otherwise it is told to switch off.
                mp.m_mainLeft.SetActivityTipsBtn(index, hasVfx && ap.GetDailyOpen());
            }
            if (null != ap)
            {
                ap.SetDailyState(hasVfx);
            }
        }

        /// <summary>
        /// Scans in sorted order and returns at the first entry that needs the effect, is valid and
        /// passes IsDailyActive, writing its DailyType value to index. Example: with sorted entries
        /// A (valid, effect, below its level) and B (valid, effect, active), the result is true
        /// with B's type. When none qualifies, index is set to 0 and false is returned.
        /// </summary>
        public bool GetAllVfxState(ref int index)
        {
            for (int i = 0; i < m_dailyInfo.Count; ++i)
            {
                if (m_dailyInfo[i].needVfx && m_dailyInfo[i].isValid && IsDailyActive(m_dailyInfo[i]))
                {
                    index = (int)m_dailyInfo[i].type;
                    return true;
                }
            }
            index = 0;
            return false;
        }

        /// <summary>
        /// Binds one OnNetMessage overload per message type; overload resolution picks the handler
        /// whose parameter matches T. This has to run before those messages arrive, and
        /// Uninitialize disposes the whole registration.
        /// </summary>
        public override void Initialize()
        {
            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_RequestRiftNpcInfo>(OnNetMessage),
                NetMessageReg.Bind<GS2U_CopyMapProcessCurrentScheduleSurplusSecond>(OnNetMessage),
                NetMessageReg.Bind<GS2U_BossBattleState>(OnNetMessage),
                NetMessageReg.Bind<UpdataHurtToBoss >(OnNetMessage),
                NetMessageReg.Bind<GS2U_BossBattleRankResult>(OnNetMessage),
                NetMessageReg.Bind<GS2U_SendPlayerDailyCountList>(OnNetMessage),
                NetMessageReg.Bind<GS2U_KillPlayerNumber>(OnNetMessage),
                NetMessageReg.Bind<GS2U_KillRank>(OnNetMessage),
                NetMessageReg.Bind<GS2U_JoinHDBattle>(OnNetMessage),
                NetMessageReg.Bind<GS2U_InitWarriorTrialMissionInfo>(OnNetMessage),
                NetMessageReg.Bind<GS2U_QueueNumber>(OnNetMessage),
                NetMessageReg.Bind<GS2U_Goblin_Open_State>(OnNetMessage),
                NetMessageReg.Bind<GS2U_ActivityState>(OnNetMessage),
                NetMessageReg.Bind<GS2U_AttackerDefenderQuotaNumberAck>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarrorInfoAck>(OnNetMessage),
                NetMessageReg.Bind<GS2U_ActivityEnd>(OnNetMessage),
                //问答包
                NetMessageReg.Bind<GS2U_AnswerQuestion>(OnNetMessage),
                NetMessageReg.Bind<GS2U_PlayerAnswerResult>(OnNetMessage),
                NetMessageReg.Bind<GS2U_PlayerAnswerInfo>(OnNetMessage),
                NetMessageReg.Bind<GS2U_AnswerFirstAndLuckyPlayer>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RobitAutoAnswer>(OnNetMessage),
                //世界BOSS
                NetMessageReg.Bind<GS2U_InitWildBossInfo>(OnNetMessage),
                NetMessageReg.Bind<GS2U_NoticeWildBossDead>(OnNetMessage),
                NetMessageReg.Bind<GS2U_NoticeWildBossTarget>(OnNetMessage),
                //世界玩法
                NetMessageReg.Bind<GS2U_ReturnEscortList>(OnNetMessage),
                NetMessageReg.Bind<GS2U_TriggerEventResult>(OnNetMessage),
                NetMessageReg.Bind<GS2U_EscortResult>(OnNetMessage),
                NetMessageReg.Bind<GS2U_TriggerEvent>(OnNetMessage),
                NetMessageReg.Bind<GS2U_CurEscortType>(OnNetMessage),
                //世界大战
                NetMessageReg.Bind<GS2U_ActivityMapRankData>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MyRankingAndDamage>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MyKillNumber>(OnNetMessage),
                //角色野望
                NetMessageReg.Bind<GS2U_DestinyStar>(OnNetMessage),
                //仆随抽奖
                NetMessageReg.Bind<GS2U_LotteryMoney>(OnNetMessage),
                NetMessageReg.Bind<GS2U_LotteryNote>(OnNetMessage),
                NetMessageReg.Bind<GS2U_LotteryResult>(OnNetMessage),
                //天界玩法
                NetMessageReg.Bind<GS2U_HDBattleOpenSurplusTime>(OnNetMessage),
                NetMessageReg.Bind<GS2U_HDBattlePhase>(OnNetMessage),
                NetMessageReg.Bind<GS2U_HDBattleCD>(OnNetMessage),
                NetMessageReg.Bind<GS2U_HDBattleExploits>(OnNetMessage),
                NetMessageReg.Bind<GS2U_CrosBattleExploits>(OnNetMessage),
                //新年任务
                NetMessageReg.Bind<GS2U_AcceptHolidayTaskSucc>(OnNetMessage)
            );
            // Resolved here so the monster ID exists before any daily-count list is processed.
            SetGuardSkyCityCollectionId();


            // Returning to login drops the cached activity phases, so a new login starts without
            // stale states.
            Sig.scene.slot_EnterScene += OnEnterScene;
            Sig.scene.slot_QuitToLogin += this.QuitToLogin;

            // Each array item of setpara is itself a table; only its column 0 is kept as an NPC
            // ID.
            GlobalSetup gs = GlobalSetup.Get("fightall_statue");
            if (null != gs && null != gs.setpara)
            {
                for (int i = 0; i < gs.setpara.GetArrayCount(); i++)
                {
                    Common.DataTable table = gs.setpara.GetValue(i).ToTable();
                    int type = table.GetValue(0).ToInteger();
                    m_KingWarNPCIdList.Add(type);
                }
            }
        }

        /// <summary>
        /// Reacts only to the map named by the "fightall_map_id" setup: the mission trackers are
        /// hidden, BuyAttribute.Open is called and the main panel's rank state is turned on.
        /// OpenOrCloseTemporaryPanel reverses these when the map being left has the ID
        /// m_KingWarWorldMapId.
        /// </summary>
        private void OnEnterScene(int mapid)
        {

            GlobalSetup setup = GlobalSetup.Get("fightall_map_id");
            if (null != setup)
            {
                int map = setup.setpara.Get<int>();
                if (mapid == map)
                {
                    SetMissionPanelActive(false);
                    BuyAttribute.Open(false, 0);

                    MainPanel mainpanel = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
                    mainpanel.activityPanel.SetKingWarWorldRankState(true);
                }
            }
        }

        private void QuitToLogin()
        {
            ClearActivityState();
        }
        //找出守卫皇城对应的怪物Id
        void SetGuardSkyCityCollectionId()
        {
            // The first setup value is stored as a float and truncated to int before the Chaos
            // lookup.
            GlobalSetup gs = GlobalSetup.Get("defendcity_chest");
            if (null != gs)
            {
                int chaosId = (int)gs.setpara.Get<float>(0);
                Chaos chaos = Chaos.Get(chaosId);
                if (null != chaos)
                {
                    // Stored so the daily-count handler can pick out the type-19 counter whose ID
                    // is this monster.
                    m_guardSkyCityCollectionId = Chaos.GetFirstMonster(chaos);
                }
            }
        }

        /// <summary>
        /// Unhooks OnNpcTalk too, although that hook is made in InitDailyInfo rather than
        /// Initialize. Static rank-panel values and the question-and-answer caches are reset so a
        /// later Initialize starts empty.
        /// </summary>
        public override void Uninitialize()
        {
            Sig.scene.slot_EnterScene -= OnEnterScene;
            Sig.npc.slot_NPCTalk -= OnNpcTalk;
            Sig.scene.slot_QuitToLogin -= this.QuitToLogin;
            if (null != m_msgReg)
            {
                m_msgReg.Dispose();
                m_msgReg = null;
            }

            BossBattleRankPanel.m_myHurt = 0;
            BossBattleRankPanel.m_myRank = 0;
            m_KingWarNPCIdList.Clear();
            ClearActivityState();
            m_questions = null;
            m_lastQAResult = null;
            m_answerInfo = null;
        }

        /// <summary>
        /// Rebuilds the list from configuration; each entry is re-evaluated through CheckValid as
        /// it is added, so cached server state should already be in place.
        /// </summary>
        protected override void OnReset()
        {
            m_dailyInfo.Clear();
            LoadData();
        }

        /// <summary>
        /// Hooks NPC talk, reloads the list and schedules clock callbacks. Each pair fires at the
        /// start and the end of a window that CheckValid tests, so the entry flips exactly then;
        /// for example Daily_8 is re-checked at 21:00 and 22:00, matching IsInTimeSection(21 * 60,
        /// 22 * 60) in minutes of the day.
        /// </summary>
        public void InitDailyInfo()
        {
            Sig.npc.slot_NPCTalk += OnNpcTalk;

            OnReset();

            GameTime.AddFunc(ActionType.Daily8Add, () => { ChangeDailyInfo(DailyType.Daily_8); }, "21:00:00");
            GameTime.AddFunc(ActionType.Daily8Del, () => { ChangeDailyInfo(DailyType.Daily_8); }, "22:00:00");

            // The 19:30 and 21:30 callbacks match minutes 1170 and 1290 in CheckValid; the weekday
            // and remaining-count conditions there are evaluated when each callback runs.
            GameTime.AddFunc(ActionType.Daily10Add, () => { ChangeDailyInfo(DailyType.Daily_10); }, "19:30:00");
            GameTime.AddFunc(ActionType.Daily10Del, () => { ChangeDailyInfo(DailyType.Daily_10); }, "21:30:00");

            GameTime.AddFunc(ActionType.CrossServerBattleAdd, () => { ChangeDailyInfo(DailyType.CrossServerBattle); }, "21:00:00");
            GameTime.AddFunc(ActionType.CrossServerBattleDel, () => { ChangeDailyInfo(DailyType.CrossServerBattle); }, "21:30:00");

            GameTime.AddFunc(ActionType.CrossServerArenaAdd, () => { ChangeDailyInfo(DailyType.CrossServerArena); }, "21:00:00");
            GameTime.AddFunc(ActionType.CrossServerArenaDel, () => { ChangeDailyInfo(DailyType.CrossServerArena); }, "21:30:00");

            GameTime.AddFunc(ActionType.LoveTestPVEAdd, () => { ChangeDailyInfo(DailyType.LoveTestPVE); }, "9:00:00");
            GameTime.AddFunc(ActionType.LoveTestPVEDel, () => { ChangeDailyInfo(DailyType.LoveTestPVE); }, "23:00:00");

            // The 19:00 to 19:30 window matches startTime 1140 and endTime 1170 in CheckValid,
            // where the weekday filter still applies.
            GameTime.AddFunc(ActionType.CrossServerFumoAdd, () => { ChangeDailyInfo(DailyType.CrossServerPVE);  }, "19:00:00");
            GameTime.AddFunc(ActionType.CrossServerFumoDel, () => { ChangeDailyInfo(DailyType.CrossServerPVE); }, "19:30:00");
        }

        /// <summary>
        /// Every configured key becomes an entry checked by CheckValid, then the
        /// question-and-answer durations are read from setup.
        /// </summary>
        void LoadData()
        {
            List<int> keyList = DailyInterface.GetKeys();
            for (int i = 0; i < keyList.Count; ++i)
            {
                AddDailyInfo((DailyType)keyList[i], CheckValid);
            }

            // When a setup row is missing the field keeps its current value, 300 on first load.
            GlobalSetup gs = GlobalSetup.Get("qa_prepare_time");
            if (null != gs)
            {
                m_qaPrepareTime = gs.setpara.Get<float>(0);
            }
            gs = GlobalSetup.Get("qa_time");
            if (null != gs)
            {
                m_qaTime = gs.setpara.Get<float>(0);
            }
        }

        /// <summary>
        /// NPC type 1 requests rift information for that NPC instance through its code; type 2 asks
        /// to enter the boss battle. NPCs of other types, or IDs with no Npc row, are ignored.
        /// </summary>
        private void OnNpcTalk(ulong code, int id)
        {
            Npc npc = Npc.Get(id);
            if (null == npc)
            {
                return;
            }
            switch (npc.type)
            {
                case 1:
                    {
                        U2GS_RequestRiftNpcInfo req = new U2GS_RequestRiftNpcInfo();
                        req.m_npcCode = code;
                        Networker.Instance.SendMessage(req);
                    }
                    break;
                case 2:
                    {
                        // Flag 0 is the same open state CheckValid uses for Daily_2; a state not
                        // yet received counts as closed and shows the prompt instead.
                        if (null != m_bossBattleInfo && m_bossBattleInfo.m_flag == 0)
                        {
                            U2GS_EnterBossBattle msg = new U2GS_EnterBossBattle();
                            Networker.Instance.SendMessage(msg);
                        }
                        else
                        {
                            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.BOSS_BATTLE_TEXT_41), null, null, 0, MsgPriority.Low);
                        }
                    }
                    break;
            }
        }

        private void OnNetMessage(GS2U_RequestRiftNpcInfo msg)
        {
            RiftPanel panel = RiftPanel.Open(msg);
            panel.Reset();
        }

        private void OnNetMessage(GS2U_AcceptHolidayTaskSucc msg)
        {
        }


        /// <summary>
        /// Opens the palace panel and hands the countdown message straight on to it.
        /// </summary>
        private void OnNetMessage(GS2U_CopyMapProcessCurrentScheduleSurplusSecond msg)
        {
            PalacePanel panel = PalacePanel.Open();
            panel.OnNetMessage(msg);
        }

        private void OnNetMessage(GS2U_InitWarriorTrialMissionInfo msg)
        {
            WarriorTrialCountdownPanel panel = WarriorTrialCountdownPanel.Open();
            panel.OnNetMessage(msg);
        }

        /// <summary>
        /// The message is stored first; an open DailyPanel is then told to refresh its Daily_8
        /// queue display.
        /// </summary>
        private void OnNetMessage(GS2U_QueueNumber msg)
        {
            m_QueueNumber = msg;

            DailyPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<DailyPanel>();
            if (null != panel)
            {
                panel.RefreshQueueNumber(DailyType.Daily_8);
            }
        }

        /// <summary>
        /// The state is cached first because ChangeDailyInfo runs CheckValid, which reads it back
        /// through GetActivityState. Only one daily family is re-checked per message; for world war
        /// and wild escort both the map ID and the activity ID must match.
        /// </summary>
        private void OnNetMessage(GS2U_ActivityState msg)
        {
            AddActivityState(msg);
            if(msg.m_mapID == m_KingWarWorldMapId && msg.m_activityID == (byte)ActivityType.WorldWar)
            {
                ChangeDailyInfo(DailyType.Daily_14);
            }
            else if(msg.m_mapID == EscortBuyPanel.m_EscortMapid && msg.m_activityID == (byte)ActivityType.WildEscort)
            {
                // Both types depend on the same wild-escort phase, so both are re-checked.
                ChangeDailyInfo(DailyType.Daily_17);
                ChangeDailyInfo(DailyType.Daily_20);
            }
            else if (msg.m_activityID == (byte)ActivityType.MonsterGod)
            {
                ChangeDailyInfo(DailyType.DarkLand);
            }
            else if (msg.m_activityID == (byte)ActivityType.GuildBattle)
            {
                ChangeDailyInfo(DailyType.GuildBattle);
            }
        }

        private void OnNetMessage(GS2U_ActivityEnd msg)
        {
            KingWarWorldOverPanel.Open();
        }


        /// <summary>
        /// Ignored entirely unless the world-war client setting is on.
        /// </summary>
        private void OnNetMessage(GS2U_MarrorInfoAck msg)
        {
            if (Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Daily_WorldWar))
            {
                KingAttributePanel panel = Singleton<SinglePanelMgr>.Instance.KingAttributePanel;
                panel.SetData(msg);
            }
        }

        private void OnNetMessage(GS2U_AttackerDefenderQuotaNumberAck msg)
        {
            m_GS2U_AttackerDefenderQuotaNumberAck = msg;
            DailyPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<DailyPanel>();
            if (null != panel)
            {
                panel.RefreshQueueNumber(DailyType.Daily_14);
            }
        }

        /// <summary>
        /// Stored before the re-check because CheckValid reads m_isOpen from this message for
        /// Daily_11.
        /// </summary>
        private void OnNetMessage(GS2U_Goblin_Open_State msg)
        {
            m_Goblin_Open_State = msg;

            ChangeDailyInfo(DailyType.Daily_11);
        }


        /// <summary>
        /// Stored before ChangeDailyInfo because CheckValid decides Daily_2 from this flag. The
        /// main panel refresh coroutine is started on every message, whatever the flag.
        /// </summary>
        private void OnNetMessage(GS2U_BossBattleState msg)
        {
            m_bossBattleInfo = msg;
            ChangeDailyInfo(DailyType.Daily_2);
            if (null != m_bossBattleInfo)
            {
                // Flag 0 starts a new round: the cached rank result is dropped, my rank goes back
                // to 0 and my damage is seeded from server data stored under key 25003.
                if (m_bossBattleInfo.m_flag == 0)
                {
                    m_bossBattleRank = null;
                    BossBattleRankPanel.m_myRank = 0;
                    UInt32 myhurt = 0;
                    Singleton<GameSettingData>.Instance.TryGetServerDataFromDict((UInt16)25003, out myhurt);
                    BossBattleRankPanel.m_myHurt = (int)myhurt;
                }
                else
                {
                    // Any other flag closes the rank panel if it is showing.
                    BossBattleRankPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<BossBattleRankPanel>();
                    if (null != panel)
                    {
                        Singleton<UIManager>.Instance.CloseScene(panel, true);
                    }
                }
            }
            // Runs through a coroutine so the update can wait for the main panel to exist.
            Common.Root.coro.StartCoroutine(UpdateBossBattleState());
        }

        /// <summary>
        /// Polls every 0.1 seconds until the main panel exists, then updates its boss-battle
        /// display once. If the panel never appears, the coroutine keeps polling.
        /// </summary>
        IEnumerator UpdateBossBattleState()
        {
            MainPanel mp = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
            while (null == mp)
            {
                yield return new WaitForSeconds(0.1f);
                mp = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
            } 
            mp.activityPanel.UpdateBossBattleState();
        }

        /// <summary>
        /// Walks the counter list once. Known type and ID pairs are pushed to the field or manager
        /// that owns them, and every entry except type 80 is then merged into m_remainCountStore,
        /// which GetMapEnterCount, GetDailyCounter and GetValue read.
        /// </summary>
        void OnNetMessage(GS2U_SendPlayerDailyCountList iMsg)
        {
            List<PlayerDailyCount> listInfo = iMsg.m_playerDailyCountList;
            for (int i = 0; i < listInfo.Count; i++)
            {
                if (listInfo[i].m_dailyType == 29)
                {
                    NewMission.MissionManager.Instance.CycleMissisonCount = (int)listInfo[i].m_dailyValue;

                }
                if (listInfo[i].m_dailyType == 80)
                {
                    Singleton<Welfare.WelfareManager>.Instance.ChangeRechargeDaily(listInfo[i].m_dailyValue);
                    // continue skips the merge at the end of the loop, so type-80 counters are
                    // never stored.
                    continue;
                }
                //新年是主任务次数
                if (listInfo[i].m_dailyType == 41 && listInfo[i].m_dailyID == 1)
                {
                    // The re-check follows at once, so the NewYearMission entry hides as soon as
                    // this count is above 0.
                    m_newYearMissionCount = (int)listInfo[i].m_dailyValue;
                    ChangeDailyInfo(DailyType.NewYearMission);

                }
                //护送单人完成次数
                if (listInfo[i].m_dailyType == 6 && listInfo[i].m_dailyID == 2)
                {
                    m_escort_singleplayer_num = (int)listInfo[i].m_dailyValue;

                }
                //护送多人完成次数
                if (listInfo[i].m_dailyType == 6 && listInfo[i].m_dailyID == 3)
                {
                    m_escort_multiplayer_num = (int)listInfo[i].m_dailyValue;

                }
                // 时空裂缝完成次数
                if (listInfo[i].m_dailyType == 6 && listInfo[i].m_dailyID == 1)
                {
                    Time_DailyCount = (int)listInfo[i].m_dailyValue;

                }
                //抽奖剩余次数
                if (listInfo[i].m_dailyType == 33 && listInfo[i].m_dailyID == 1)
                {
                    SlaveDrawPanel.m_Lottery_AllNumber = (int)listInfo[i].m_dailyValue;

                }
                //抽奖任务完成次数
                if (listInfo[i].m_dailyType == 33 && listInfo[i].m_dailyID == 2)
                {
                    SlaveDrawPanel.m_Lottery_MainProcess = (int)listInfo[i].m_dailyValue;

                }
                //金币免费次数 33.3  金币   
                if (listInfo[i].m_dailyType == 33 && listInfo[i].m_dailyID == 3)
                {
                    ForServantsPanel.DailySubType_Lottery_GoldFreeNumber = (int)listInfo[i].m_dailyValue;

                }
                //钻石免费次数 33.4  钻石   
                if (listInfo[i].m_dailyType == 33 && listInfo[i].m_dailyID == 4)
                {
                    ForServantsPanel.DailySubType_Lottery_DiamondFreeNumber = (int)listInfo[i].m_dailyValue;

                }
                //金币总次数 33.5    
                if (listInfo[i].m_dailyType == 33 && listInfo[i].m_dailyID == 5)
                {
                    ForServantsPanel.DailySubType_Lottery_GoldTotalNumber = (int)listInfo[i].m_dailyValue;

                }
                //钻石总次数 33.6
                if (listInfo[i].m_dailyType == 33 && listInfo[i].m_dailyID == 6)
                {
                    ForServantsPanel.DailySubType_Lottery_DiamondTotalNumber = (int)listInfo[i].m_dailyValue;

                }
                //守卫水月皇城完成次数
                if (listInfo[i].m_dailyType == 19 && listInfo[i].m_dailyID == m_guardSkyCityCollectionId)
                {
                    // Matched against the ID from SetGuardSkyCityCollectionId; when that lookup
                    // failed the ID is 0 and only a type-19 counter with ID 0 would match.
                    m_guardSkyCity = (int)listInfo[i].m_dailyValue;
                }
                //伙伴任务次数
                if (listInfo[i].m_dailyType == 22)
                {
                    // Every type-22 counter, whatever its ID, is passed on with its ID and value.
                    Singleton<PanelLogicManager>.Instance.partnerLogic.HandleTaskCount(listInfo[i].m_dailyID, listInfo[i].m_dailyValue);
                }
                //膜拜
                if (listInfo[i].m_dailyType == 27 && listInfo[i].m_dailyID == 1)
                {
                    Singleton<ArenaPanelManager>.Instance.kingWorshipCount = (int)listInfo[i].m_dailyValue;
                }

                if (listInfo[i].m_dailyType == 92)
                {
                    Singleton<CrossSerPVEManager>.Instance.BattleCount = (int)listInfo[i].m_dailyValue;
                }

                // 日常次数刷新 begin
                bool isFound = false;
                // Every stored entry with the same type and ID gets the new value, since the loop
                // has no break. An unmatched entry is appended as the message's own object.
                for (int j = 0; j < m_remainCountStore.Count; ++j)
                {
                    if (listInfo[i].m_dailyType == m_remainCountStore[j].m_dailyType &&
                        listInfo[i].m_dailyID == m_remainCountStore[j].m_dailyID)
                    {
                        m_remainCountStore[j].m_dailyValue = listInfo[i].m_dailyValue;
                        isFound = true;
                    }
                }

                if (!isFound)
                {
                    m_remainCountStore.Add(listInfo[i]);
                }
                // 日常次数刷新 end
            }
        }

        /// <summary>
        /// Merged counter store; entries persist between messages, so a partial list only updates
        /// the pairs it contains. ClearDailyCount empties it.
        /// </summary>
        public List<PlayerDailyCount> m_remainCountStore = new List<PlayerDailyCount>();

        /// <summary>
        /// Asks the player whether to join. The confirm button sends the join request, the cancel
        /// button does nothing.
        /// </summary>
        private void OnNetMessage(GS2U_JoinHDBattle iMsg)
        {
            ButtonInformation but1 = new ButtonInformation();
            but1.buttonName = TextManager.GetText_S(TextDef.COMMON_TEXT_30);
            but1.buttonFunc = null;
            but1.buttonDelegate = (UnityEngine.GameObject _go) =>
            {
                U2GS_RequestJoinHDBattle req = new U2GS_RequestJoinHDBattle();
                Networker.Instance.SendMessage(req);
            };
            ButtonInformation but2 = new ButtonInformation();
            but2.buttonName = TextManager.GetText_S(TextDef.COMMON_TEXT_31);
            but2.buttonFunc = null;
            but2.buttonDelegate = (UnityEngine.GameObject _go) =>
            {
            };
            string str = TextManager.GetText_S(TextDef.BoradCast_HDBattle_StartDaily);
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, str, but1, but2, 0, MsgPriority.Low);
        }

        public int m_escort_singleplayer_num = 0;
        public int m_escort_multiplayer_num = 0;

        /// <summary>
        /// Forwards the kill count and the rank to the battle panel and the rank panel when each is
        /// open.
        /// </summary>
        private void OnNetMessage(GS2U_KillPlayerNumber iMsg)
        {
            int count = (int)iMsg.m_killNumber;
            int rank = (int)iMsg.m_sortNumber;
            BattlePanel panel = Singleton<UIManager>.Instance.FindUISceneByType<BattlePanel>();
            if (null != panel)
            {
                panel.SetData(iMsg);
            }

            BattleRankPanel panelRank = Singleton<UIManager>.Instance.FindUISceneByType<BattleRankPanel>();
            if (panelRank != null)
            {
                panelRank.UpdateBattleInfo(rank, count);
            }
        }

        /// <summary>
        /// The player's own row is found by comparing names with the local role name. If no row
        /// matches, rank and count stay 0 and the rank panel receives 0/0; if a name repeats, the
        /// last matching row wins.
        /// </summary>
        private void OnNetMessage(GS2U_KillRank iMsg)
        {
            string myName = PelnoTra.LPersistentData.props.GetBaseProp<string>(RolebaseAttribute.Name);
            BattlePanel panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<BattlePanel>();
            BattleRankPanel panelRank = Singleton<SinglePanelMgr>.Instance.battleRankPanel;

            m_battleInfoStore.Clear();
            int myRank = 0;
            int myCount = 0;
            for (int i = 0; i < iMsg.m_rank.Count; i++)
            {
                BattleInfo temp = new BattleInfo(iMsg.m_rank[i].m_playerName,
                     (int)iMsg.m_rank[i].m_sortNumber, (int)iMsg.m_rank[i].m_killNumber);
                m_battleInfoStore.Add(temp);
                if (myName == temp.m_name)
                {
                    myCount = temp.m_killCount;
                    myRank = temp.m_rankPos;
                }
            }
            if (panel != null)
            {
                panel.SetKillNum(myCount);
            }
            panelRank.UpdateBattleInfo(myRank, myCount);
            panelRank.SetRankInfo(m_battleInfoStore);
        }
        #endregion

        #region QA

        //活动预备时间
        public float m_qaPrepareTime = 300;
        //活动时间
        public float m_qaTime = 300;


        /// <summary>
        /// Current question set; null until the first question message and cleared again by
        /// Uninitialize. Its m_startTime is the base for isInQA and isInQAPrepare.
        /// </summary>
        public GS2U_AnswerQuestion m_questions;
        /// <summary>
        /// Result of the last round, dropped whenever a new question set arrives.
        /// </summary>
        public GS2U_AnswerFirstAndLuckyPlayer m_lastQAResult;
        /// <summary>
        /// Latest per-player answer totals, dropped by a new question set or a new round result.
        /// </summary>
        public GS2U_PlayerAnswerInfo m_answerInfo;
        /// <summary>
        /// Reused across messages; entries are cleared rather than removed, so the list only grows.
        /// </summary>
        private List<TQARobot> m_qaRobot = new List<TQARobot>();

        /// <summary>
        /// A new question set stops every robot and discards the previous round's result and answer
        /// info before storing the new set.
        /// </summary>
        private void OnNetMessage(GS2U_AnswerQuestion msg)
        {
            for (int i = 0; i < m_qaRobot.Count; i++)
            { m_qaRobot[i].Clear(); }

            m_lastQAResult = null;
            m_answerInfo = null;

            m_questions = msg;
            // A null list is replaced with an empty one so the Count checks in the answer handlers
            // and isAnsweredAllQuestion work.
            if (null == m_questions.m_questionList)
            {
                m_questions.m_questionList = new List<Question>();
            }

            Sig.QA.emit_OnRecvQuestion();


            // Re-evaluated so the QA entry turns on for the prepare and answer windows of the new
            // set.
            ChangeDailyInfo(DailyType.QuastionAndAnswer);
        }

        /// <summary>
        /// The signal goes out first; then m_answerNum advances by one, capped at the number of
        /// questions. Example: 10 questions and m_answerNum 9 gives 10, and a further result leaves
        /// it at 10.
        /// </summary>
        private void OnNetMessage(GS2U_PlayerAnswerResult msg)
        {
            Sig.QA.emit_OnRecvAnswerResult(msg);

            if (null != m_questions && m_questions.m_answerNum < m_questions.m_questionList.Count)
            {

                m_questions.m_answerNum += 1;
            }
        }
        private void OnNetMessage(GS2U_PlayerAnswerInfo msg)
        {
            m_answerInfo = msg;

            // Only once every question is counted does the summary of total experience and coin go
            // to chat; earlier info messages just update the cache and signal.
            if (null != m_questions && m_questions.m_answerNum >= m_questions.m_questionList.Count)
            {
                string text = TextManager.GetText_S(TextDef.QATip);
                text = string.Format(text, msg.m_totalExp, msg.m_totalCoin);

                ChatPanel.SystemMsg(text);
            }

            Sig.QA.emit_OnRecvAnswerInfo(msg);
        }

        /// <summary>
        /// Stops the robots, guarantees a non-null name list, and replaces the answer info with the
        /// round result before re-checking the QA entry.
        /// </summary>
        private void OnNetMessage(GS2U_AnswerFirstAndLuckyPlayer msg)
        {
            for (int i = 0; i < m_qaRobot.Count; i++)
            { m_qaRobot[i].Clear(); }
            if (null == msg.m_playerName)
            {
                msg.m_playerName = new List<string>();
            }
            m_lastQAResult = msg;
            m_answerInfo = null;

            Sig.QA.emit_OnRecvLastResult();
            ChangeDailyInfo(DailyType.QuastionAndAnswer);
        }

        /// <summary>
        /// Matches robots to answers by index. Example: three robots and a message with two answers
        /// reset robots 0 and 1 with the new start and interval times and clear robot 2. A null
        /// message or list clears every robot.
        /// </summary>
        private void OnNetMessage(GS2U_RobitAutoAnswer msg)
        {
            int count = (null != msg && null != msg.m_answerList) ? msg.m_answerList.Count : 0;
            int i = 0;
            for (; i < count; i++)
            {
                if (i < m_qaRobot.Count)
                { m_qaRobot[i].Reset(msg.m_answerList[i].m_startTime, msg.m_answerList[i].m_intervalTime); }
                else
                { m_qaRobot.Add(new TQARobot(msg.m_answerList[i].m_startTime, msg.m_answerList[i].m_intervalTime)); }
            }
            // i continues from the first loop, so only robots beyond the message's answer count
            // are cleared.
            for (; i < m_qaRobot.Count; i++)
            {
                m_qaRobot[i].Clear();
            }
        }

        /// <summary>
        /// The answer is cast to a byte, so values outside 0 to 255 wrap; 256 would be sent as 0.
        /// </summary>
        public void SendAnswer(UInt32 id, int answer)
        {
            U2GS_PlayerAnswerQuestion sendMsg = new U2GS_PlayerAnswerQuestion();
            sendMsg.m_questionID = id;
            sendMsg.m_answers = (Byte)answer;
            Networker.Instance.SendMessage(sendMsg);
        }
        #endregion

        //base of all daily
        #region DailyMap
        public void ClearDailyCount()
        {
            // Resets the two cached counters and the merged store; other cached counts such as the
            // escort numbers are left as they are.
            this.Time_DailyCount = 0;
            this.m_guardSkyCity = 0;

            m_remainCountStore.Clear();
        }
        /// <summary>
        /// Map whose scene asset must be present before the cross-server battle request is sent.
        /// </summary>
        public int m_crossServerMapId = 6016;
        /// <summary>
        /// Hides by scaling to zero rather than closing, so the three tracker panels stay alive and
        /// keep their state. Each panel that is not open is skipped, and without a UIManager
        /// nothing happens.
        /// </summary>
        public void SetMissionPanelActive(bool toShow)
        {
            Vector3 scale = toShow ? Vector3.one : Vector3.zero;
            UIManager uiManager = Singleton<UIManager>.Instance;

            if (null == uiManager)
            {
                //frame no initialize
                return;
            }

            TraceMissionPanel tp = uiManager.FindUISceneByType<TraceMissionPanel>();
            if (null != tp)
            {
                tp.transform.localScale = scale;
            }

            CycleTracePanel cp = uiManager.FindUISceneByType<CycleTracePanel>();
            if (null != cp)
            {
                cp.transform.localScale = scale;
            }

            EpicTracePanel ecp = uiManager.FindUISceneByType<EpicTracePanel>();
            if (null != ecp)
            {
                ecp.transform.localScale = scale;
            }
        }

        /// <summary>
        /// Two phases. First an else-if chain closes the panels of the map being left, stopping at
        /// the first match, so the ID test for the world-war map is tried before any type test.
        /// Then panels for the destination are requested or closed, the guild mission panel is
        /// handled, and Fumo transitions tidy their panels.
        /// </summary>
        public void OpenOrCloseTemporaryPanel(Mapsetting currentMap, Mapsetting goalMap)
        {
            UIManager ui = Singleton<UIManager>.Instance;

            if (IsBattlekingWarWorld(currentMap))
            {
                var panel = ui.FindUISceneByType<BuyAttribute>();
                if (null != panel)
                {
                    ui.CloseScene(panel, true);
                    SetMissionPanelActive(true);
                }
                MainPanel mainpanel = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
                mainpanel.activityPanel.SetKingWarWorldRankState(false);
            }
            else if (IsBattleEscort(currentMap))
            {
                var panel = ui.FindUISceneByType<EscortOverPanel>();
                if (null != panel)
                {
                    ui.CloseScene(panel, true);
                }
            }
            else if (IsBattleWarriorTrial(currentMap))
            {
                WarriorTrialCountdownPanel.Close();
            }
            else if (IsBattlePalace(currentMap))
            {
                PalacePanel.Close();
            }
            else if (IsBattleField(currentMap))
            {
                BattlePanel panel = Singleton<SinglePanelMgr>.Instance.battlePanel;
                ui.CloseScene(panel, true);
                BattleRankPanel rankPanel = ui.FindUISceneByType<BattleRankPanel>();
                if (rankPanel != null)
                {
                    ui.CloseScene(rankPanel, true);
                }
            }
            else if (IsGuildBattle(currentMap))
            {
                Guild.GuildBattleInfoPanel.Close();
            }
            else if (IsLoveTestBattle(currentMap))
            {
                MarriageMissPanel.Close();
            }
            else if (IsMadeaArtifactBattle(currentMap))
            {
                CopyMadeaArtifactPanel.Close();
            }
            else if (MapUtil.MapIsGuildGrab(currentMap))
            {
                Guild.GuildGrabInfoPanel.Close();
            }
            else if (IsDarkLand(currentMap))
            {
                DarkLand.DarkLandInfoPanel.Close();
                Singleton<PanelLogicManager>.Instance.darkLandLogic.IsInDarkLand = false;
            }
            else if (IsCrossServerBattle(currentMap))
            {
                CrossServerStagePanel panel = Game.GlobalUI.sharedInstance.TryGet<CrossServerStagePanel>(GlobalUI.GroupId.Default, 0);
                if (panel != null)
                {
                    ui.CloseScene(panel, true);
                }
            }


            // Entering a battlefield only requests the battle panel from the global UI; the
            // returned reference is not used further here.
            if (IsBattleField(goalMap))
            {
                var panel = Game.GlobalUI.sharedInstance.Get<BattlePanel>(GlobalUI.GroupId.Default, 0);
            }
            else if (IsCrossServerBattle(goalMap))
            {
                // The attack-player priority flag is set on the backboard before the cross-server
                // panels are requested.
                PelnoTra.LPersistentData.backboard.Write_AttackPlayerPriority(true);
                CrossServerStagePanel panel = Game.GlobalUI.sharedInstance.Get<CrossServerStagePanel>(GlobalUI.GroupId.Default, 0);
                var tipsPanel = Game.GlobalUI.sharedInstance.Get<CrossServerBattleTipsPanel>(GlobalUI.GroupId.Default, 0);
                if (tipsPanel != null)
                    tipsPanel.SetMapInfo(goalMap == null ? 0 : goalMap.id);
            }
            else if (!IsCrossServerArena(goalMap))
            {
                // Any destination other than a cross-server arena closes both arena panels,
                // including ordinary maps and battlefields.
                ArenaInfoPanel.Close();
                ArenaWaitingPanel.Close();
            }

            //do nothing if goles is same
            if (goalMap.id != currentMap.id)
            {
                // Leaving a type-3, subtype-16 map for a different map closes the guild mission
                // panel; a move within the same map ID keeps it open.
                if (currentMap.type == 3 && currentMap.subtype == 16)
                {
                    Guild.GuildMissionPanel.Close();
                }
            }

            // A cross destination hides the mission trackers and switches the main panel to its
            // cross layout; the second argument tells it whether the destination is a Fumo map.
            bool toHide = MapUtil.MapIsInCross(goalMap);
            MainPanel mainPanel = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
            if (null != mainPanel)
            {
                mainPanel.SetCrossMainPanelShow(toHide, MapUtil.MapIsFumo(goalMap));
            }

            SetMissionPanelActive(!toHide);
            if (goalMap.type == 3 && goalMap.subtype == 16)
            {
                Guild.GuildMissionPanel.Open();
            }

            if (MapUtil.MapIsGuildGrab(goalMap))
            {
                Guild.GuildGrabInfoPanel.Open();
            }

            if (IsDarkLand(goalMap))
            {
                Singleton<PanelLogicManager>.Instance.darkLandLogic.IsInDarkLand = true;
            }

            // Runs when either side of the move is a Fumo map. A battle panel not flagged isShow
            // has its main panel restored and is closed; a flagged one only has the flag cleared,
            // so the next transition closes it. Result, auction and item-tip panels are closed
            // either way.
            if (MapUtil.MapIsFumo(goalMap) || MapUtil.MapIsFumo(currentMap))
            {
                CrossSerPVEBattlePanel fumoPanel = ui.FindUISceneByType<CrossSerPVEBattlePanel>();
                if (null != fumoPanel)
                {
                    if (!fumoPanel.isShow)
                    {
                        fumoPanel.ShowMainPanel(true);
                        CrossSerPVEBattlePanel.Close();
                    }
                    else
                    {
                        fumoPanel.isShow = false;
                    }
                
                }

                CrossSerPVEResultPanel resultPanel = ui.FindUISceneByType<CrossSerPVEResultPanel>();
                if (null != resultPanel)
                {
                    CrossSerPVEResultPanel.Close();
                }

                AuctionPanel auctionPanel = ui.FindUISceneByType<AuctionPanel>();
                if (null != auctionPanel)
                {
                    AuctionPanel.Close();
                }

                AuctionResultPanel auctionResultPanel = ui.FindUISceneByType<AuctionResultPanel>();
                if (null != auctionResultPanel)
                {
                    AuctionResultPanel.Close();
                }

                ItemTips itemTips = ui.FindUISceneByType<ItemTips>();
                if (null != itemTips)
                {
                    ui.CloseScene(itemTips, true);
                }
            }
        }

        /// <summary>
        /// Map predicates test the Mapsetting type and subtype pair or a fixed map ID; for example
        /// a type-3, subtype-7 map is a battlefield.
        /// </summary>
        public bool IsBattleField(Mapsetting map)
        {
            return ((map.type == 3) && (map.subtype == 7));
        }

        public bool IsBattlePalace(Mapsetting map)
        {
            return ((map.type == 1) && (map.subtype == 1));
        }

        public bool IsBattleWarriorTrial(Mapsetting map)
        {
            return ((map.type == 1) && (map.subtype == 1007));
        }

        /// <summary>
        /// Compared with activity-state messages to spot the world-war map and with the current map
        /// in OpenOrCloseTemporaryPanel.
        /// </summary>
        public uint m_KingWarWorldMapId = 6000;
        public uint m_KingWarWorldNPCId = 398;
        public bool IsBattlekingWarWorld(Mapsetting map)
        {
            return map.id == m_KingWarWorldMapId;
        }

        /// <summary>
        /// Only IsBattleChaoticbattlefield compares against this ID.
        /// </summary>
        public uint m_ChaoticbattlefieldMapId = 4000;
        public bool IsBattleChaoticbattlefield(Mapsetting map)
        {
            return map.id == m_ChaoticbattlefieldMapId;
        }

        public bool IsMadeaArtifactBattle(Mapsetting map)
        {
            return map.id == 5600;
        }

        public bool IsBattleEscort(Mapsetting map)
        {
            return map.id == EscortBuyPanel.m_EscortMapid;
        }
        public bool IsGuildBattle(Mapsetting map)
        {
            return ((map.type == 3) && (map.subtype == 14));
        }

        public bool IsLoveTestBattle(Mapsetting map)
        {
            return ((map.type == 3) && (map.subtype == 21));
        }

        public bool IsDarkLand(Mapsetting map)
        {
            // Two subtypes count here: type 3 with subtype 12 or 13.
            return ((map.type == 3) && (map.subtype == 12 || map.subtype == 13));
        }

        public bool IsCrossServerBattle(Mapsetting map)
        {
            return ((map.type == 3) && (map.subtype == 15));
        }

        public bool IsCrossServerArena(Mapsetting map)
        {
            return ((map.type == 3) && (map.subtype == 17));
        }

        /// <summary>
        /// Stores the rank result and pushes the current rank into the rank panel's static field
        /// before asking it to refresh.
        /// </summary>
        private void OnNetMessage(GS2U_BossBattleRankResult iMsg)
        {
            m_bossBattleRank = iMsg;
            BossBattleRankPanel.m_myRank = (int)m_bossBattleRank.m_curRankNum;
            BossBattleRankPanel.UpdateMyRank();
        }

        /// <summary>
        /// Each damage update overwrites the static value and asks the rank panel to refresh it.
        /// </summary>
        private void OnNetMessage(UpdataHurtToBoss iMsg)
        {
            BossBattleRankPanel.m_myHurt = (int)iMsg.m_hurt;
            BossBattleRankPanel.UpdateMyHurt();
        }

        /// <summary>
        /// The check used by every entry LoadData creates. A non-zero GM switch makes every type
        /// valid. Otherwise a missing config row or a player below info.level gives false, and each
        /// type then applies its own rule; types without a case pass. Times are minutes of the day
        /// passed to GameTime.IsInTimeSection.
        /// </summary>
        public bool CheckValid(DailyType type)
        {
            RolePropertyComponent rpc = PelnoTra.LPersistentData.props;
            if (null != rpc && 0 != rpc.GetBaseProp<int>(RolebaseAttribute.PriProp_GMSwitch))
            {
                return true;
            }

            bool show = false;

            DailyInterface info = DailyInterface.Get((int)type);
            DailyInterface.EnsureLoaded();
            if (null != info)
            {
                if (ItemCheck.GetLevel >= info.level)
                {
                    switch (type)
                    {
                        case DailyType.Daily_2:
                            {
                                if (null != m_bossBattleInfo
                                    && m_bossBattleInfo.m_flag == 0)
                                {
                                    show = true;
                                }
                            }
                            break;
                        case DailyType.Daily_8://皇陵战场
                            {
                                if (GameTime.IsInTimeSection(21 * 60, 22 * 60))
                                {
                                    show = true;
                                }
                            }
                            break;
                        case DailyType.Daily_guildMore:
                            {
                                //公会副本无限制
                                show = true;
                            }
                            break;
                        case DailyType.Daily_10://烽火连城
                            {
                                // Weekdays only. Example: with info.num 1, the count from
                                // GetMapEnterCountByType is clamped to 1, so one recorded
                                // completion hides the entry until the counters change.
                                if (GameTime.GetCurDateTime.DayOfWeek != DayOfWeek.Saturday
                                    && GameTime.GetCurDateTime.DayOfWeek != DayOfWeek.Sunday)
                                {
                                    if (GameTime.IsInTimeSection(19 * 60 + 30, 21 * 60 + 30)
                                        && info.num - GetMapEnterCountByType(type) > 0)
                                    {
                                        show = true;
                                    }
                                }
                            }
                            break;
                        case DailyType.Daily_11://哥布林之窟
                            {
                                if (null != m_Goblin_Open_State)
                                {
                                    show = m_Goblin_Open_State.m_isOpen;
                                }
                            }
                            break;
                        case DailyType.Daily_15://魔物之神
                            {
                                show = true;
                            }
                            break;
                        // Count-limited types show while the entered count is below info.num; with
                        // num 3 and three recorded entries the daily is hidden.
                        case DailyType.Daily_1:
                        case DailyType.Daily_3:
                        case DailyType.Daily_4:
                        case DailyType.Daily_5:
                        case DailyType.Daily_6:
                        case DailyType.Daily_7:
                        case DailyType.Daily_12:
                        case DailyType.Daily_guildOne:
                            {
                                int have = GetMapEnterCountByType(type);
                                int total = info.num;
                                show = have < total;
                            }
                            break;
                        // Shown only while the cached world-war state is in phase5; no state yet
                        // means hidden.
                        case DailyType.Daily_14://世界大战
                            {
                                GS2U_ActivityState state = GetActivityState(ActivityType.WorldWar);
                                if (null != state && state.m_activityID == (byte)ActivityType.WorldWar && state.m_phase == ActivityConstDefine.phase5)
                                {
                                    show = true;
                                }

                            }
                            break;
                        case DailyType.Daily_17:
                        case DailyType.Daily_20:
                            {
                                GS2U_ActivityState state = GetActivityState(ActivityType.WildEscort);
                                if (null != state && state.m_activityID == (byte)ActivityType.WildEscort && state.m_phase == ActivityConstDefine.phase2)
                                {
                                    show = true;
                                }
                            }
                            break;
                        case DailyType.QuastionAndAnswer:
                            {
                                // Shown through both the prepare window and the answer window of
                                // the current question set.
                                show = isInQA() || isInQAPrepare();
                            }
                            break;

                        case DailyType.CrossServerBattle:
                            {
                                // 21:00 to 21:30, minutes 1260 to 1290, on Monday, Wednesday,
                                // Friday and Sunday only.
                                int startTime = 21 * 60;
                                int endTime = 21 * 60 + 30;
                                List<DayOfWeek> weekDay = new List<DayOfWeek>();
                                weekDay.Add(DayOfWeek.Monday);
                                weekDay.Add(DayOfWeek.Wednesday);
                                weekDay.Add(DayOfWeek.Friday);
                                weekDay.Add(DayOfWeek.Sunday);
                                if (GameTime.IsInTimeSection(startTime, endTime, weekDay))
                                {
                                    show = true;
                                }

                            }
                            break;

                        case DailyType.CrossServerArena:
                            {
                                // Outside 12:00 to 18:00 the check also hides the main panel's
                                // temporary activity button as a side effect.
                                if (GameTime.IsInTimeSection(12 * 60, 18 * 60))
                                {
                                    show = true;
                                }
                                else
                                {
                                    MainPanel.HideTempActivityBtn();
                                }
                            }
                            break;
                        case DailyType.NewYearMission:
                            //没有新年任务的时候 显示入口红点
                            show =    m_newYearMissionCount > 0 ? false: true;
                            break;
                        case DailyType.GuildGrab:
                            {
                                show = Database.ActivityEx.IsOpenActivity(13);
                            }
                            break;
                        case DailyType.LoveTestPVE:
                            {
                                if (GameTime.IsInTimeSection(9 * 60, 23 * 60))
                                {
                                    show = true;
                                }
                            }
                            break;
                        case DailyType.CrossServerPVE:
                            {
                                int startTime = 19 * 60;
                                int endTime = 19 * 60 + 30;
                                List<DayOfWeek> weekDay = new List<DayOfWeek>();
                                weekDay.Add(DayOfWeek.Tuesday);
                                weekDay.Add(DayOfWeek.Thursday);
                                weekDay.Add(DayOfWeek.Saturday);
                                if (GameTime.IsInTimeSection(startTime, endTime, weekDay))
                                {
                                    show = true;
                                }
                            }
                            break;
                        default:
                            show = true;
                            break;
                    }
                }
            }

            return show;
        }

        /// <summary>
        /// NPC ID 0 or an NPC with no known map does nothing. Otherwise the NPC's map is looked up
        /// as a city map, its minimap data supplies the NPC's stub position, and a goal list is
        /// written to the blackboard for automatic movement.
        /// </summary>
        public void MoveToNpcById(int npcId)
        {
            if (npcId == 0)
            {
                return;
            }

            string levelname = NewMission.MissionManager.Instance.m_newAutoMiss.EntityTable.GetMapNameOfNpc(npcId);
            if (string.IsNullOrEmpty(levelname))
            {
                return;
            }

            Mapsetting map = Mapsetting.Get(levelname, TMapType.city);
            Scene scene = WorldState.activeScene;
            if (null == map || null == scene)
                return;

            MapInfoData.MapBody mapBody = MapInfoData.LoadSceneMsg(GameFilePathDef.MinimapDirPath,map.name);
            if (null != mapBody)
            {
                NpcStubData npcStub = mapBody.mapNpcStubs.Find(delegate(NpcStubData t) { return t.m_id == npcId; });
                // When the scene asset is missing, no path is built and the patch prompt appears
                // only if the verification setting is on.
                if (ResourcePatch.CheckSceneAssetFile(map.GetLevelName()))
                {
                    List<SubGole> subList = null;
                    if (scene.mapId == map.id)
                    {
                        // On the same map the player walks to the stub position, or only targets
                        // the NPC when no stub is found; on another map a fly goal comes first.
                        subList = (null != npcStub) ? NewMission.MissionUtils.MoveToPosition(npcStub.m_pos, scene.name) : new List<SubGole>();
                    }
                    else
                    {
                        subList = new List<SubGole>();
                        subList.Add(new FlyToTreasureMapGole((uint)map.id));
                        if (null != npcStub)
                        {
                            subList.Add(new MoveToPoistionGole(npcStub.m_pos));
                        }
                    }
                    // Targeting the NPC is always the last goal, so it runs after any movement.
                    subList.Add(new TargetNpc(npcId));

                    NewMission.MissionUtils.WriteMoveGolesToBlackboard(subList);
                }
                else
                {
                    if (Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Verification_Patch))
                    {
                        string msg = TextManager.GetText_S(TextDef.MissionPatch);
                        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, msg, null, null, 0, MsgPriority.Low);
                    }
                }
            }
        }

        /// <summary>
        /// Each case moves the player, sends an enter request or opens a panel, and the daily
        /// panels are closed afterwards. Cases that return early, such as ArtifactMade or a missing
        /// map in the coordinate and goblin cases, leave the daily panel open.
        /// </summary>
        public void OnPanelButtonClick(DailyType type)
        {
            switch (type)
            {
                default:
                    {
                        DailyInterface info = DailyInterface.Get((int)type);
                        if (null != info)
                        {
                            int npcId = info.npcid;
                            MoveToNpcById(npcId);
                        }
                    }
                    break;
                case DailyType.Daily_2:
                    {
                        EnterCopy(m_bossBattleInfo.m_mapID);
                    }
                    break;
                case DailyType.Daily_9:
                case DailyType.Daily_10:
                case DailyType.GuildDrink:
                case DailyType.GuildDinner:
                    {
                        DailyInterface info = DailyInterface.Get((int)type);
                        if (null != info)
                        {
                            Mapsetting map = Mapsetting.Get(info.lookup_mapid);
                            if (null == map)
                            {
                                return;
                            }
                            // The coordinate table holds two integers; the first becomes x and the
                            // second z, with height fixed at 0.
                            Common.DataTable table = info.coordinate;
                            if (null != table)
                            {
                                int x = 0;
                                int y = 0;
                                if (table.TryGet<int>(0, out x) && table.TryGet<int>(1, out y))
                                {
                                    if (ResourcePatch.CheckSceneAssetFile(map.GetLevelName()))
                                    {
                                        List<NewMission.SubGole> subList = new List<SubGole>();
                                        PelnoTra.Scene scene = WorldState.activeScene;
                                        if (null == scene || scene.mapId != info.lookup_mapid)
                                        {
                                            subList.Add(new NewMission.FlyToTreasureMapGole((uint)info.lookup_mapid));
                                        }
                                        subList.Add(new MoveToPoistionGole(new UnityEngine.Vector3(x, 0, y)));
                                        NewMission.MissionUtils.WriteMoveGolesToBlackboard(subList);
                                    }
                                    else
                                    {
                                        if (Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Verification_Patch))
                                        {
                                            string msg = TextManager.GetText_S(TextDef.MissionPatch);
                                            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, msg, null, null, 0, MsgPriority.Low);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case DailyType.Daily_guildOne:
                    {

                        // The level-adapted map ID is only used for the asset check; the enter
                        // call looks it up again.
                        int map = GetMapIdByType(DailyType.Daily_guildOne);
                        NeedUpdateResource(map, () =>
                        {
                            // A player in a team must leave it first; confirming sends the leave
                            // request, cancelling does nothing, and the copy is not entered in
                            // either case.
                            if (Singleton<TeamManager>.Instance.isInTeam())
                            {
                                ButtonInformation but1 = new ButtonInformation();
                                ButtonInformation but2 = new ButtonInformation();
                                but1.buttonName = Singleton<Locale.TextManager>.Instance.GetTextConfirm();
                                but2.buttonName = Singleton<Locale.TextManager>.Instance.GetTextCancel();
                                but1.buttonDelegate = (o) =>
                                {
                                    Singleton<TeamManager>.Instance.Send_LeaveAwayTeam();
                                };
                                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, TextManager.GetText_S(TextDef.BOARD_TEXT_163), but1, but2);
                            }
                            else
                            {
                                EnterCopy((uint)(GetMapIdByType(DailyType.Daily_guildOne)));
                                var panelGuild = Singleton<UIManager>.Instance.FindUISceneByType<Guild.GuildPanel>();
                                if (null != panelGuild)
                                {
                                    Singleton<UIManager>.Instance.CloseScene(panelGuild, true);
                                }

                                var panel = Singleton<UIManager>.Instance.FindUISceneByType<Guild.GuildCopyPanel>();
                                if (null != panel)
                                {
                                    Singleton<UIManager>.Instance.CloseScene(panel, true);
                                }
                            }
                        });
                    }
                    break;

                case DailyType.Daily_guildMore:
                    {
                        int map = GetMapIdByType(DailyType.Daily_guildMore);
                        NeedUpdateResource(map, () =>
                        {
                            U2GS_EnterGuildCopy msg = new U2GS_EnterGuildCopy();
                            msg.m_mapID = (UInt32)(GetMapIdByType(DailyType.Daily_guildMore));
                            Networker.Instance.SendMessage(msg);
                            var panelGuild = Singleton<UIManager>.Instance.FindUISceneByType<Guild.GuildPanel>();
                            if (null != panelGuild)
                            {
                                Singleton<UIManager>.Instance.CloseScene(panelGuild, true);
                            }
                            var panel = Singleton<UIManager>.Instance.FindUISceneByType<Guild.GuildCopyPanel>();
                            if (null != panel)
                            {
                                Singleton<UIManager>.Instance.CloseScene(panel, true);
                            }
                        });
                    }
                    break;

                case DailyType.Daily_11:
                    {
                        if (null != m_Goblin_Open_State
                        && m_Goblin_Open_State.m_isOpen)
                        {
                            // The goblin map comes from the server message rather than
                            // configuration. On another map the path only flies there; on that map
                            // an empty goal list is written.
                            int mapid = (int)m_Goblin_Open_State.m_mapID;
                            Mapsetting map = Mapsetting.Get(mapid);
                            if (null == map)
                                return;

                            if (ResourcePatch.CheckSceneAssetFile(map.GetLevelName()))
                            {
                                List<NewMission.SubGole> subList = new List<NewMission.SubGole>();
                                PelnoTra.Scene scene = WorldState.activeScene;
                                if (null == scene || scene.mapId != mapid)
                                {
                                    subList.Add(new NewMission.FlyToTreasureMapGole((uint)mapid));
                                }

                                NewMission.MissionUtils.WriteMoveGolesToBlackboard(subList);
                            }
                            else
                            {
                                if (Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Verification_Patch))
                                {
                                    string msg = TextManager.GetText_S(TextDef.MissionPatch);
                                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, msg, null, null, 0, MsgPriority.Low);
                                }
                            }
                        }
                    }
                    break;
                case DailyType.Daily_14:
                    {
                        GlobalSetup setup = GlobalSetup.Get("fightall_map_id");
                        if (null != setup)
                        {
                            // The same setup OnEnterScene watches; the request names this map and
                            // the world-war activity.
                            int mapid = setup.setpara.Get<int>();
                            Mapsetting map = Mapsetting.Get(mapid);

                            if (ResourcePatch.CheckSceneAssetFile(map.GetLevelName()))
                            {
                                U2GS_RequestInActivity msg = new U2GS_RequestInActivity();
                                msg.m_mapID = (uint)(mapid);
                                msg.m_activityID = (byte)(ActivityType.WorldWar);
                                Networker.Instance.SendMessage(msg);
                            }
                            else
                            {
                                if (Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Verification_Patch))
                                {
                                    string msg = TextManager.GetText_S(TextDef.MissionPatch);
                                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, msg, null, null, 0, MsgPriority.Low);
                                }
                            }
                        }
                    }
                    break;
                case DailyType.DarkLand:
                    {
                        int map = GetMapIdByType(DailyType.DarkLand);
                        NeedUpdateResource(map, () => {
                            EnterCopy((uint)GetMapIdByType(DailyType.DarkLand)); 
                        });
                        break;
                    }
                case DailyType.GuildBattle:
                    {
                        int guildBattleMapID = GetMapIdByType(DailyType.GuildBattle);
                        Singleton<DailyManager>.Instance.NeedUpdateResource(guildBattleMapID, () =>
                        {
                            U2GS_EnterCopyMap msg = new U2GS_EnterCopyMap();
                            msg.m_copyMapID = (UInt16)(guildBattleMapID);
                            Networker.Instance.SendMessage(msg);
                        });
                        break;
                    }

                case DailyType.CrossServerBattle:
                    {
                        NeedUpdateResource(m_crossServerMapId, () =>
                        {
                            Network.Messages.U2GS_RequestHDBattle msg = new U2GS_RequestHDBattle();
                            Networker.Instance.SendMessage(msg);
                        });
                        break;
                    }

                case DailyType.CrossServerArena:
                    {
                        // All three arena maps must have their scene assets before the preparation
                        // panel opens.
                        NeedUpdateResource(new int[]{ 6018,6019,6020},() =>
                        {
                            ArenaPreparePanel.Open();
                        });
                        break;
                    }

                case DailyType.NewYearMission:
                    {
                        U2GS_AcceptHolidayTask msg = new U2GS_AcceptHolidayTask();
                        Networker.Instance.SendMessage(msg);
                    }
                    break;
                case DailyType.GuildGrab:
                    {
                        WorldMap panel = Singleton<SinglePanelMgr>.Instance.worldMapPanel;
                        if (null != panel)
                        {
                            panel.OpenGuildMap();
                        }
                    }
                    break;
                case DailyType.CrossServerPVE:
                    {
                        Mapsetting map = Mapsetting.Get(6042);
                        if (ResourcePatch.CheckSceneAssetFile(map.GetLevelName()))
                        {
                            // Only a team leader, or a player without a team, may request entry.
                            if (null != Singleton<TeamManager>.Instance.m_teamInfo && Singleton<TeamManager>.Instance.m_teamInfo.m_leaderID != PelnoTra.LPersistentData.lpRoleId)
                            {
                                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.CrossServer_PVE_Make_Text4), null, null, 200, MsgPriority.Low);
                            }
                            else
                            {
                                // A BattleCount above 0 gets the timed-out prompt instead of a
                                // request; GetMapEnterCountByType reads the same value for
                                // CrossServerPVE.
                                if (Singleton<CrossSerPVEManager>.Instance.BattleCount > 0)
                                {
                                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.CrossServerPVE_EnterTimeOut), null, null, 200, MsgPriority.Low);
                                }
                                else
                                {
                                    Singleton<CrossSerPVEManager>.Instance.RequestEnterFumo();
                                }
                                
                            }
                        }
                    }
                    break;
                case DailyType.LoveTestPVE:
                    {
                        // A partner is required; the request goes out only when map 6041 exists
                        // and its asset is present.
                        if (Singleton<Marriage.MarriageManager>.Instance.partnerRoleID != 0)
                        {
                            Mapsetting map = Mapsetting.Get(6041);
                            if (null != map && ResourcePatch.CheckSceneAssetFile(map.GetLevelName()))
                            {
                                U2GS_MarriageFastrackCreate_Request msg = new U2GS_MarriageFastrackCreate_Request();
                                Networker.Instance.SendMessage(msg);
                            }
                        }
                        else
                        {
                            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.LoveTestPVE_NeedPartner), null, null, 0, MsgPriority.Low);
                        }
                    }
                    break;
                case DailyType.ArtifactMade:
                    {
                        DailyInterface info = DailyInterface.Get((int)type);
                        if (null != info)
                        {
                            // The map is taken from column 1 of the first mapid row, whatever the
                            // player's level.
                            Common.DataTable table = info.mapid.GetTable(0);
                            int m_mapID = table.GetInteger(1);

                            ButtonInformation but1 = new ButtonInformation();
                            but1.buttonName = Singleton<Locale.TextManager>.Instance.GetTextConfirm();
                            but1.buttonFunc = () =>
                            {
                                Network.Messages.U2GS_EnterBigGodWeaponCopyMap param = new Network.Messages.U2GS_EnterBigGodWeaponCopyMap();
                                param.m_mapID = (uint)m_mapID;
                                Network.Networker.Instance.SendMessage(param);
                                CloseDailyPanel();
                            };

                            ButtonInformation but2 = new ButtonInformation();
                            but2.buttonName = Singleton<Locale.TextManager>.Instance.GetTextCancel();
                            but2.buttonFunc = null;

                            int usedCount = Singleton<DailyManager>.Instance.GetMapEnterCount(m_mapID, 1);
                            Mapsetting mapinfo = Mapsetting.Get(m_mapID);

                            GlobalSetup gs = GlobalSetup.Get("keyforartifact");
                            string name = string.Empty;
                            if (null != gs)
                            {
                                int id = gs.setpara.Get<int>(0);
                                int count = gs.setpara.Get<int>(1);

                                Item item = Item.Get(id);
                                if (null != item)
                                {
                                    name = item.name;
                                }
                            }
                            if (null != mapinfo && ResourcePatch.CheckSceneAssetFile(mapinfo.GetLevelName()))
                            {
                                string text = TextManager.GetText_S(TextDef.MessagePanel_Text119);
                                // Remaining entries are shown as remaining/total; with
                                // daily_entercount 3 and one use the text gets "2/3".
                                text = string.Format(text, name, (mapinfo.daily_entercount - usedCount) + "/" + mapinfo.daily_entercount);

                                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsgNew, text, but1, but2);
                            }
                            // Returns so the daily panel stays open; the confirm callback sends
                            // the request and closes it.
                            return;
                        }
                    }
                    break;
            }
            CloseDailyPanel();
        }

        /// <summary>
        /// Daily_8 is joined through a request without entering a map; every other type goes
        /// through EnterDailyMap. The daily panel is closed in both cases.
        /// </summary>
        public void StartDaily(int type)
        {
            DailyType daily = (DailyType)type;
            switch (daily)
            {
                case DailyType.Daily_8:
                    {
                        ApplyBattle();
                    }
                    break;
                default:
                    EnterDailyMap(type);
                    break;
            }
            DailyPanel panel = Singleton<SinglePanelMgr>.Instance.TryDailyPanel();
            if (null != panel)
            {
                Singleton<UIManager>.Instance.CloseScene(panel, true);
            }
        }

        /// <summary>
        /// Runs the action only when the map's config exists and its scene asset is present;
        /// otherwise the action is dropped and the patch prompt appears if the verification setting
        /// is on.
        /// </summary>
        public void NeedUpdateResource(int mapID, System.Action action)
        {
            Mapsetting map = Mapsetting.Get(mapID);
            if (null != map && ResourcePatch.CheckSceneAssetFile(map.GetLevelName()))
            {
                if (null != action)
                {
                    action();
                }
            }
            else
            {
                if (Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Verification_Patch))
                {
                    string msg = TextManager.GetText_S(TextDef.MissionPatch);
                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, msg, null, null, 0, MsgPriority.Low);
                }
            }
        }

        /// <summary>
        /// Every map must pass, and the first failure stops the scan. A null or empty array counts
        /// as all present and runs the action.
        /// </summary>
        public void NeedUpdateResource(int[] mapIDs, System.Action action)
        {
            bool found = true;
            if (mapIDs != null)
            {
                for (int i = 0; i < mapIDs.Length; ++i)
                {
                    Mapsetting map = Mapsetting.Get(mapIDs[i]);
                    if (null == map || !ResourcePatch.CheckSceneAssetFile(map.GetLevelName()))
                    {
                        found = false;
                        break;
                    }
                }
            }

            if (found)
            {
                if (null != action)
                {
                    action();
                }
            }
            else
            {
                if (Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(GameSettingData.ServerSetting.ClientSetting_Verification_Patch))
                {
                    string msg = TextManager.GetText_S(TextDef.MissionPatch);
                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, msg, null, null, 0, MsgPriority.Low);
                }
            }
        }

        /// <summary>
        /// Closes the daily, improve-force and daily-active panels, each only if it is open.
        /// </summary>
        public void CloseDailyPanel()
        {
            DailyPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<DailyPanel>();
            if (null != panel)
            {
                Singleton<UIManager>.Instance.CloseScene(panel, true);
            }
            ImproveFoece.ImproveForcePanel panelForce = Singleton<UIManager>.Instance.FindUISceneByType<ImproveFoece.ImproveForcePanel>();
            if (null != panelForce)
            {
                Singleton<UIManager>.Instance.CloseScene(panelForce, true);
            }
            DailyActivePanel daily = Singleton<UIManager>.Instance.FindUISceneByType<DailyActivePanel>();
            if (null != daily)
            {
                Singleton<UIManager>.Instance.CloseScene(daily, true);
            }
        }

        private void ApplyBattle()
        {
            U2GS_RequestJoinHDBattle msg = new U2GS_RequestJoinHDBattle();
            Networker.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Returns false when the player is in combat and the switch is refused.
        /// </summary>
        private bool PreEnterMap()
        {
            PelnoTra.Scene scene = WorldState.activeScene;

            if (null != scene)
            {
                PelnoTra.LocalPlayer player = scene.GetLocalPlayer();

                if (null != player && null != player.props)
                {
                    // In combat the switch is refused with a prompt. EnterDailyMap then skips
                    // the enter request.
                    if (player.props.IsInCombatState())
                    {
                        //正在战斗中提示无法切换
                        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.Scene_Combat_Block), null, null, 0, MsgPriority.Low);
                        return false;
                    }

                    else  //停下所有的移动
                    {

                        // Auto-mission state and queued sub-goals are wiped, and any executing
                        // action stopped, so old goals do not move the player while the map switch
                        // is pending.
                        PelnoTra.PlayerController lppmctrl = WorldState.activeScene.GetLocalPlayerController() as PelnoTra.PlayerController;
                        PelnoTra.PlayerBT.Blackboard bback = lppmctrl.blackboard;

                        // Auto Mission 2.0
                        bback.EraseAll();
                        bback.IsAutoMiss = false;
                        bback.QueSubGole.Clear();
                        bback.Clean_AllAutoMissFlag();

                        UniScene.ActionCmdController acontroller = player.actionCmdController;
                        acontroller.Clear();

                        if (acontroller.IsActionExecuting())
                        {
                            acontroller.StopAction();
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Every copy entry lands on the fixed waypoint "StartPoint1".
        /// </summary>
        private void SendEnterCopyMessage(uint mapid)
        {
            C2S_ChangeMap change = new C2S_ChangeMap();
            change.m_mapId = mapid;
            change.m_waypointName = "StartPoint1";
            Networker.Instance.SendMessage(change);
        }

        /// <summary>
        /// Unlike NeedUpdateResource, a missing map row or scene asset silently does nothing, with
        /// no prompt.
        /// </summary>
        public void EnterCopy(uint mapId)
        {
            Mapsetting map = Mapsetting.Get((int)mapId);
            if (null == map)
            {
                return;
            }
            if (ResourcePatch.CheckSceneAssetFile(map.GetLevelName()))
            {
                SendEnterCopyMessage(mapId);
            }
        }

        private void EnterDailyMap(int dailyId)
        {
            int map = GetMapIdByType((DailyType)dailyId);
            Mapsetting m = Mapsetting.Get(map);
            // A daily with no mapped map (-1) skips the asset check and still sends the request. A
            // mapped map whose asset is missing does nothing, without a prompt, and combat aborts
            // through PreEnterMap.
            if ((null != m && ResourcePatch.CheckSceneAssetFile(m.GetLevelName())) || map == -1)
            {
                if (!PreEnterMap())
                {
                    return;
                }
                U2GS_EnterActiveMap req = new U2GS_EnterActiveMap();
                req.m_activeID = (UInt16)dailyId;
                // Carries the NPC code of the current dialogue model along with the daily ID.
                req.m_npcCode = NewMission.NewNpcDialoguePanel.m_model.NpcCode;
                Networker.Instance.SendMessage(req);
            }
        }
        #endregion
        #region GetSetData
        /// <summary>
        /// Returns -1 when the type has no config row or no map table; otherwise the auto-adapting
        /// level lookup decides.
        /// </summary>
        public int GetMapIdByType(DailyType type)
        {
            int map = -1;
            DailyInterface info = DailyInterface.Get((int)type);
            if (null != info && null != info.mapid)
            {
                map = GetMapIdByLpLevel(info.mapid, true);
            }
            return map;
        }

        /// <summary>
        /// Player level is rounded down to a multiple of ten. Rows keyed -1 always set the map.
        /// With bAutoAdapt, every row keyed from 1 up to the rounded level sets it too, so the last
        /// such row in table order wins; example: level 37 rounds to 30, and rows 10, 20, 40 give
        /// the map of row 20. Without it, the first row keyed exactly 30 wins and stops the scan.
        /// </summary>
        public static int GetMapIdByLpLevel(Common.DataTable idTable, bool bAutoAdapt = false)
        {
            int map = -1;
            int level = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level) / 10;
            int curMinLevel = 0;
            level *= 10;
            for (int i = 0; i < idTable.GetArrayCount(); i++)
            {
                Common.DataTable table = idTable.GetTable(i);
                if (null != table)
                {
                    if (table.GetArrayCount() > 0)
                    {
                        if (table.GetInteger(0) == -1)
                        {
                            map = table.GetInteger(1);
                        }
                        else
                        {
                            if(bAutoAdapt)
                            {
                                if (table.GetInteger(0) <= level) // 小于当前级别
                                {
                                    if (curMinLevel < table.GetInteger(0))
                                    {
                                        map = table.GetInteger(1);
                                    }
                                }
                            }
                            else
                            {
                                if (table.GetInteger(0) == level)
                                {
                                    map = table.GetInteger(1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return map;
        }

        /// <summary>
        /// Looks in the merged counter store; the last matching entry wins, and 0 is returned when
        /// none matches. type defaults to 1.
        /// </summary>
        public int GetMapEnterCount(int mapId, int type = 1)//type  daily.xlsx id 
        {
            UInt32 num = 0;
            for (int i = 0; i < m_remainCountStore.Count; i++)
            {
                if (m_remainCountStore[i].m_dailyType == type
                    && m_remainCountStore[i].m_dailyID == mapId)
                {
                    num = m_remainCountStore[i].m_dailyValue;
                }
            }
            return (int)num;
        }

        /// <summary>
        /// Unlike GetMapEnterCount, Find returns the first matching entry; 0 when none.
        /// </summary>
        public int GetDailyCounter(TDailyCounter type, int id)
        {
            Network.Messages.PlayerDailyCount countStore = m_remainCountStore != null ? m_remainCountStore.Find((Network.Messages.PlayerDailyCount r) => { return r.m_dailyType == (int)type && r.m_dailyID == id; }) : null;
            return countStore != null ? (int)countStore.m_dailyValue : 0;
        }

        /// <summary>
        /// Daily_3 and Daily_10 use cached counters with caps, CrossServerPVE uses the manager's
        /// battle count, ArtifactMade the first map row, and everything else the level-adapted map
        /// with counter type 1.
        /// </summary>
        public int GetMapEnterCountByType(DailyType type)
        {
            int num = 0;
            switch (type)
            {
                case DailyType.Daily_3://时空裂缝不完成任务次数
                    // Example: Time_DailyCount 20 is reported as 15.
                    num = Time_DailyCount <= 15 ? Time_DailyCount : 15;
                    break;
                case DailyType.Daily_10:
                    num = m_guardSkyCity <= 1 ? m_guardSkyCity : 1;
                    break;
                case DailyType.CrossServerPVE:
                    num = Singleton<CrossSerPVEManager>.Instance.BattleCount;
                    break;
                case DailyType.ArtifactMade:
                    DailyInterface info = DailyInterface.Get((int)type);
                    // Reads column 1 of the first mapid row, as the ArtifactMade click does.
                    Common.DataTable table = info.mapid.GetTable(0);
                    int m_mapID = table.GetInteger(1);
                    num = GetMapEnterCount(m_mapID, 1);
                    break;
                default:
                    num = GetMapEnterCount(GetMapIdByType(type));
                    break;
            }
            return num;
        }

        /// <summary>
        /// Returns the first stored entry of that type, ignoring its ID; 0 when none.
        /// </summary>
        public UInt32 GetValue(DailyType type)
        {
            for (int i = 0; i < m_remainCountStore.Count; ++i)
            {
                if (m_remainCountStore[i].m_dailyType == (UInt32)type)
                {
                    return m_remainCountStore[i].m_dailyValue;
                }
            }
            return 0;
        }
        #endregion



        /// <summary>
        /// Elapsed time since the set's start is compared with the two durations. With both at 300,
        /// an elapsed 450 is in the answer window and 601 is past it.
        /// </summary>
        public bool isInQA()
        {
            if (null != m_questions)
            {
                ulong curTime = GameTime.GetCurTime;
                ulong pastTime = curTime - m_questions.m_startTime;

                return pastTime > m_qaPrepareTime && pastTime <= m_qaTime + m_qaPrepareTime;
            }
            return false;
        }

        /// <summary>
        /// True once the answer count reaches the question count; false while there is no question
        /// set.
        /// </summary>
        public bool isAnsweredAllQuestion()
        {
            return null != m_questions && null != m_questions.m_questionList && m_questions.m_answerNum >= m_questions.m_questionList.Count;
        }

        /// <summary>
        /// With the default 300, an elapsed 100 or 300 is still the prepare window, and 301 moves
        /// to isInQA.
        /// </summary>
        public bool isInQAPrepare()
        {
            if (null != m_questions)
            {
                ulong curTime = GameTime.GetCurTime;
                ulong pastTime = curTime - m_questions.m_startTime;

                return pastTime >= 0 && pastTime <= m_qaPrepareTime;
            }
            return false;
        }

        /// <summary>
        /// Robots only tick while the player's robot-answer switch is on; with it off their timers
        /// do not advance.
        /// </summary>
        public void Update()
        {
            bool robatOpen = Singleton<GameSettingData>.Instance.isSwitchOn(GameSettingData.GameSettingType.PlayerBitVar_RobitAnswer);
            if (robatOpen)
            {
                for (int i = 0; i < m_qaRobot.Count; ++i)
                {
                    m_qaRobot[i].Update();
                }
            }
        }




        /// <summary>
        /// Replaces the whole boss list, which GetWildBossInfoById and the death notice read.
        /// </summary>
        private void OnNetMessage(GS2U_InitWildBossInfo msg)
        {
            m_wildBossInfo = msg.m_infos;
        }

        /// <summary>
        /// Updates the refresh time in place in the cached list, so later reads see it; a boss
        /// whose map is not cached is ignored.
        /// </summary>
        private void OnNetMessage(GS2U_NoticeWildBossDead msg)
        {
            Network.Messages.WildBossInfo info = GetWildBossInfoById(msg.m_info.m_mapID);

            if(null != info)
            {
                info.m_refreshTime = msg.m_info.m_refreshTime;

                DailyPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<DailyPanel>();
                if(null != panel && null != panel.m_wildBossPanel)
                {
                    panel.m_wildBossPanel.UpdateBossInfo(info);
                }
            }
        }

        /// <summary>
        /// The flag decides whether the target panel opens with this message or closes.
        /// </summary>
        private void OnNetMessage(GS2U_NoticeWildBossTarget msg)
        {
            if(msg.m_isShow)
            {
                WildBossTarget.OPen(msg);
            }
            else
            {
                WildBossTarget.Close();
            }
        }

        private void OnNetMessage(GS2U_ReturnEscortList msg)
        {
            PlunderPanel panel = Singleton<SinglePanelMgr>.Instance.GetPlunderPanel;
            if(null != panel)
            {
                panel.SetData(msg);
            }
        }

        private void OnNetMessage(GS2U_TriggerEventResult msg)
        {
            EggRewardPanel.Open((int)msg.m_eventID);
        }
        private void OnNetMessage(GS2U_EscortResult msg)
        {
            EscortOverPanel.Open(msg);
        }

        private void OnNetMessage(GS2U_TriggerEvent msg)
        {
            MainPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
            if(null != panel)
            {
                panel.m_mainLeft.SetEggsTipsBtn(true);
            }
        }

        /// <summary>
        /// The escort type is stored in the panel's static field before BuyAttribute.Open receives
        /// it.
        /// </summary>
        private void OnNetMessage(Network.Messages.GS2U_CurEscortType msg)
        {
            EscortBuyPanel.m_EscortType = msg.m_escortType;
            BuyAttribute.Open(false, EscortBuyPanel.m_EscortType);
        }

        private void OnNetMessage(GS2U_ActivityMapRankData msg)
        {
            KingWarWorldRankPanel.Open(msg); 
        }

        private void OnNetMessage(GS2U_MyRankingAndDamage msg)
        {
            KingWarWorldRankPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<KingWarWorldRankPanel>();
            if(null != panel)
            {
                panel.SetMyRankingAndDamage(msg);
            }
        }

        private void OnNetMessage(GS2U_MyKillNumber msg)
        {
            KingWarWorldRankPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<KingWarWorldRankPanel>();
            if (null != panel)
            {
                panel.SetMyKillNumber(msg);
            }
        }

        private void OnNetMessage(GS2U_DestinyStar msg)
        {
            ForServantsPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<ForServantsPanel>();
            if(null != panel)
            {
                panel.SetDestinyStar(msg);
            }
        }


        private void OnNetMessage(GS2U_LotteryMoney msg)
        {
            //抽奖中不跳转
            ForServantRewardPanel panel0 = Singleton<Common.UIManager>.Instance.FindUISceneByType<ForServantRewardPanel>();
            // A reward panel that is showing means a draw is running, so the money update is
            // dropped.
            if (panel0)
            {
                return;
            }
            ForServantsPanel panel = Singleton<SinglePanelMgr>.Instance.GetForServantsPanel;
            if(null != panel)
            {
                panel.SetLotteryMoney(msg);
            }
        }

        private void OnNetMessage(GS2U_LotteryNote msg)
        {
            ForServantsPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<ForServantsPanel>();
            if(null != panel)
            {
                panel.SetLotteryNote(msg);
            }
            ForServantsSituationPanel panel2 = Singleton<UIManager>.Instance.FindUISceneByType<ForServantsSituationPanel>();
            if (null != panel2)
            {
                panel2.SetLotteryNote(msg);
            }
        }

        private void OnNetMessage(GS2U_LotteryResult msg)
        {
            SlaveDrawPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<SlaveDrawPanel>();
            if (null != panel)
            {
                panel.SetLotteryResult(msg);
            }
        }

        private void OnNetMessage(GS2U_HDBattleOpenSurplusTime msg)
        {
            Singleton<PanelLogicManager>.Instance.guardSkyCityLogic.SetRemainSeconds(msg.m_surplusTime);
        }

        /// <summary>
        /// Linear search by map ID; null when the list is not loaded yet or the map is absent.
        /// </summary>
        public WildBossInfo GetWildBossInfoById(uint mapId)
        {
            WildBossInfo bossInfo = null;

            if(null != m_wildBossInfo)
            {
                for(int i=0;i<m_wildBossInfo.Count;i++)
                {
                    if(m_wildBossInfo[i].m_mapID == mapId)
                    {
                        bossInfo = m_wildBossInfo[i];
                        break;
                    }
                }
            }

            return bossInfo;
        }

        /// <summary>
        /// States live in an array indexed by activity ID, created lazily with 18 slots; IDs of 18
        /// or more are ignored.
        /// </summary>
        void AddActivityState(GS2U_ActivityState msg)
        {
            if (null == m_activityStateList)
            {
                m_activityStateList = new GS2U_ActivityState[18];
            }
            if (null != msg && m_activityStateList.Length > msg.m_activityID)
            {
                GS2U_ActivityState info = m_activityStateList[msg.m_activityID];
                // An existing slot keeps its first message object and only takes the new map ID
                // and phase, so references obtained earlier through GetActivityState see the
                // update.
                if (null != info)
                {
                    info.m_mapID = msg.m_mapID;
                    info.m_phase = msg.m_phase;
                }
                else
                {
                    m_activityStateList[msg.m_activityID] = msg;
                }
            }
        }

        /// <summary>
        /// Null when the array was cleared, the type is out of range, or no state has arrived for
        /// it.
        /// </summary>
        public GS2U_ActivityState GetActivityState(ActivityType type)
        {
            GS2U_ActivityState info = null;
            int at = (int)type;
            if (null != m_activityStateList && m_activityStateList.Length > at)
            {
                info = m_activityStateList[at];
            }
            return info;
        }

        /// <summary>
        /// Dropping the array discards every cached phase; the next AddActivityState creates a new
        /// one.
        /// </summary>
        private void ClearActivityState()
        {
            m_activityStateList = null;
        }

        private GS2U_ActivityState[] m_activityStateList = null;

        private void OnNetMessage(GS2U_HDBattlePhase msg)
        {
            CrossServerStagePanel.SetStageData(msg);
        }

        private void OnNetMessage(GS2U_HDBattleCD msg)
        {
            CrossServerStagePanel.SetRestTime(msg.m_time);
        }

        /// <summary>
        /// The message type is cast straight to the panel's RankState before the exploits are
        /// handed over.
        /// </summary>
        private void OnNetMessage(GS2U_HDBattleExploits msg)
        {
            if (null != msg)
            {
                CrossServerExploitPanel.SetRankInfo((CrossServerExploitPanel.RankState)msg.m_type, msg.m_exploits);
            }
        }

        private void OnNetMessage(GS2U_CrosBattleExploits msg)
        {
            if (null != msg)
            {
                CrossServerRankPanel.SetRankInfo(msg.m_ranks);
            }
        }


        /// <summary>
        /// Applies the same type-3, subtype-15 test as IsCrossServerBattle to the active scene;
        /// false when there is no scene or no config row.
        /// </summary>
        public static bool CurMapIsCrossBattle()
        {
            bool isCross = false;	
            var scene = WorldState.activeScene;
            if(null != scene)
            {
                Database.Mapsetting msetting = Database.Mapsetting.Get(scene.mapId);
                if(null != msetting)
                {
                    if(msetting.type == 3 && msetting.subtype == 15)
                    {
                        isCross = true;
                    }
                }
            }

            return isCross;
        }

        /// <summary>
        /// Orders valid entries first, then entries needing the effect, then ascending sortId.
        /// Convert.ToInt32 maps true to 1 and false to 0; example: x valid and y not gives 1 - 0 =
        /// 1, negated to -1, so x sorts first.
        /// </summary>
        private class DailyInfoComparer : IComparer<DailyInfo>
        {
            public int Compare(DailyInfo x, DailyInfo y)
            {
                int x1 = System.Convert.ToInt32(x.isValid);
                int y1 = System.Convert.ToInt32(y.isValid);
                int isValid = x1 - y1;
                if (0 != isValid)
                {
                    return -isValid;
                }

                x1 = System.Convert.ToInt32(x.needVfx);
                y1 = System.Convert.ToInt32(y.needVfx);
                int needVfx = x1 - y1;
                if (0 != needVfx)
                {
                    return -needVfx;
                }

                // Only reached when both flags are equal, so sortId breaks the tie in ascending
                // order.
                return x.sortId - y.sortId;
            }
        }



    }


}
