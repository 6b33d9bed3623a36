#if !LOGIC_SERVER
#region 模块信息
/*************************************************************************************
   * 文件名称：        CrossServerArenaManager.cs
   * 文件描述：        跨服竞技场管理器
   * 创建时间：        2016/6/15 15:24:21
   **************************************************************************************/
#endregion
using System;
using System.Collections.Generic;

using Common;
using Locale;

public class CrossServerArenaManager : Singleton<CrossServerArenaManager>
{
    #region Constance
    public const int m_maxArenaCount = 3; //每日最大跨服竞技次数
    #endregion
    #region Variables
    [NonSerialized]
    private Network.NetMessageReg m_msgReg;
    private static ArenaStageData[] arenaStageData;
    #endregion
    #region properties
    public bool isMatch//是否匹配
    {
        get { return m_isMatch; }
        set
        {
            m_isMatch = value;
            UpdatePanelMatch(m_isMatch);
        }
    }
    #endregion
    private List<ArenaPlayerData> m_curArenaPlayerData = new List<ArenaPlayerData>();
    private bool m_isMatch=false;
    #region Public Method
    /// <summary>
    /// 竞技场玩家数据
    /// </summary>
    public class ArenaPlayerData
    {
        public ulong id;        //玩家ID
        public ulong code;
        public string name;     //玩家名字
        public bool isLeader;    //是否是领导
        public byte level;         //玩家等级
        public byte career;        //玩家职业
        public ulong force;        //玩家战力
        public UInt32 arenaVal;  //竞技值
        public bool isPrepare;   //是否准备

        public ArenaPlayerData(ulong code)
        {
            PelnoTra.Scene scene = WorldState.activeScene;
            if (scene != null)
            {
                PelnoTra.Player p = scene.Find<PelnoTra.Player>(code);
                PelnoTra.RolePropertyComponent props = p != null ? p.props : null;
                if (props != null)
                {
                    this.code = code;
                    id = props.GetBaseProp<UInt64>(RolebaseAttribute.RoleID);
                    name = props.GetBaseProp<string>(RolebaseAttribute.Name);
                    isLeader = true;
                    level = (byte)props.GetBaseProp<int>(RolebaseAttribute.Level);
                    career = (byte)props.GetBaseProp<int>(RolebaseAttribute.Career);
                    force = props.GetBaseProp<ulong>(RolebaseAttribute.PriProp_PlayerForce);
                    arenaVal = 0;
                    isPrepare = true;
                }
            }
        }

        public ArenaPlayerData(Network.Messages.ArenaTeamMemberInfo info)
        {
            SetInfo(info);
        }

        public void SetInfo(Network.Messages.ArenaTeamMemberInfo info)
        {
            if (info != null)
            {
                id = info.m_id;
                code = info.m_code;
                name = info.m_name;
                isLeader = info.m_isLeader;
                level = info.m_level;
                career = info.m_career;
                force = info.m_force;
                arenaVal = info.m_arenaVal;
                isPrepare = info.m_isPrepare;
            }
        }
    }

    public class ArenaStageData
    {
        public int stageValue;
        public string stageDesc;
    }
    public override void Initialize()
    {
        m_msgReg = new Network.NetMessageReg(
            Network.NetMessageReg.Bind<Network.Messages.GS2U_UpdateArenaTeamMember>(OnNetMessage),
            Network.NetMessageReg.Bind<Network.Messages.DeleteArenaTeamMember>(OnNetMessage),
            Network.NetMessageReg.Bind<Network.Messages.GS2U_ArenaRoleList>(OnNetMessage),
            Network.NetMessageReg.Bind<Network.Messages.GS2U_ArenaRoleDead>(OnNetMessage),
            Network.NetMessageReg.Bind<Network.Messages.GS2U_ArenaBattleList>(OnNetMessage),
            Network.NetMessageReg.Bind<Network.Messages.CrosArenaMatch>(OnNetMessage),
            Network.NetMessageReg.Bind<Network.Messages.ArenaTeamMemberPrepare>(OnNetMessage),
            Network.NetMessageReg.Bind<Network.Messages.GS2U_CrosArenaBattleRanks>(OnNetMessage),
            Network.NetMessageReg.Bind<Network.Messages.GS2U_CrosArenaBattleHighRanks>(OnNetMessage)
            );
    }

    private void OnNetMessage(Network.Messages.GS2U_UpdateArenaTeamMember msg)
    {
        bool needOpen = false;
        ulong lpRoleId = PelnoTra.LPersistentData.lpRoleId;
        bool selfIsAdd = GetArenaPlayerDataById(lpRoleId) != null;
        if (msg != null && msg.m_teamMemberInfos != null)
        {
            for (int i = 0; i < msg.m_teamMemberInfos.Count; i++)
            {
                var temInfo = msg.m_teamMemberInfos[i];
                UpdateArenaTeamMember(temInfo);

                if (!selfIsAdd && temInfo != null && temInfo.m_id == lpRoleId)
                {
                    needOpen = true;
                }
            }
        }
        UpdatePanel(needOpen);
    }

    private void OnNetMessage(Network.Messages.DeleteArenaTeamMember msg)
    {
        if (msg != null)
        {
            if (msg.m_id == PelnoTra.LPersistentData.lpRoleId)
            {
                if (!msg.m_isMyself)
                {
                    SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.Activity_ArenaDelete));
                }
                ClearData();
                ClosePanel();
                UpdateMainPanelShowInfo();
            }
            else
            {
                var temInfo = GetArenaPlayerDataById(msg.m_id);
                if (temInfo != null)
                {
                    m_curArenaPlayerData.Remove(temInfo);
                }
				UpdatePanel(false);
            }
            
        }
    }

    private void OnNetMessage(Network.Messages.GS2U_ArenaRoleList msg)
    {
        if (msg != null)
        {
            ArenaInfoPanel.Open(msg);
        }
    }
    private void OnNetMessage(Network.Messages.GS2U_ArenaRoleDead msg)
    {
        if (msg != null)
        {
            var arenaInfoPanel = Singleton<UIManager>.Instance.FindUISceneByType<ArenaInfoPanel>();
            if (arenaInfoPanel != null)
            {
                arenaInfoPanel.PlayerDead(msg.m_id);
            }
        }
    }
    private void OnNetMessage(Network.Messages.GS2U_ArenaBattleList msg)
    {
        if (msg != null)
        {
            ArenaResultPanel.Open(msg);
        }
    }
    private void OnNetMessage(Network.Messages.CrosArenaMatch msg)
    {
        if (msg != null)
        {
            isMatch = msg.m_isMatch;
        }
    }
    private void OnNetMessage(Network.Messages.ArenaTeamMemberPrepare msg)
    {
        if (msg != null)
        {
            var playerInfo = GetArenaPlayerDataById(msg.m_id);
            if (playerInfo != null)
            {
                playerInfo.isPrepare = msg.m_isPrepare;
                UpdatePanel(false, playerInfo);
            }
        }
    }
    private void OnNetMessage(Network.Messages.GS2U_CrosArenaBattleRanks msg)
    {
        if (msg != null)
        {
            ArenaRankPanel.Open(msg);
        }
    }

    /// <summary>
    /// 历史最高排行榜
    /// </summary>
    /// <param name="msg"></param>
    private void OnNetMessage(Network.Messages.GS2U_CrosArenaBattleHighRanks msg)
    {
        if (msg != null)
        {
            ArenaRankPanel.Open(msg);
        }
    }
    public override void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
            m_msgReg = null;
        }
        UninitializeData();
    }
    /// <summary>
    /// 清空数据
    /// </summary>
    public void UninitializeData()
    {
        ClearData();
    }
    /// <summary>
    /// 清空数据
    /// </summary>
    public void ClearData()
    {
        m_curArenaPlayerData.Clear();
        isMatch = false;
    }
    /// <summary>
    /// 更新跨服成员
    /// </summary>
    public ArenaPlayerData UpdateArenaTeamMember(Network.Messages.ArenaTeamMemberInfo info)
    {
        ArenaPlayerData playerData = null;
        if (info != null)
        {
            playerData = GetArenaPlayerDataById(info.m_id);
            if (playerData != null)
            {
                playerData.SetInfo(info);
            }
            else
            {
                playerData = new ArenaPlayerData(info);
                m_curArenaPlayerData.Add(playerData);
            }
        }
        return playerData;
    }

    /// <summary>
    /// 通过ID获得玩家竞技数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public ArenaPlayerData GetArenaPlayerDataById(ulong id)
    {
        return m_curArenaPlayerData.Find(t => t.id == id);
    }

    public List<ArenaPlayerData> GetArenaPlayerData(bool needCreat)
    {
        if (needCreat && m_curArenaPlayerData.Count <= 0)
        {
            m_curArenaPlayerData.Add(new ArenaPlayerData(PelnoTra.LPersistentData.playerCode));
            ////主动请求数据
            Network.Networker.sharedInstance.SendMessage(new Network.Messages.U2GS_ReadyArena());
            ///如果是队长向服务器发送队伍成员信息
            if (Singleton<TeamManager>.Instance.isLpLeader())
            {
                ulong roleId = PelnoTra.LPersistentData.lpRoleId;
                List<TeamManager.TeamMember> tmembers = Singleton<TeamManager>.Instance.teamMembers;
                if (tmembers != null)
                {
                    for (int i = 0; i < tmembers.Count; i++)
                    {
                        if (tmembers[i] == null || tmembers[i].m_playerID == roleId)//组队玩家为空
                            continue;

                        Network.Messages.U2GS_AddArenaTeamMember msg = new Network.Messages.U2GS_AddArenaTeamMember();
                        msg.m_id = tmembers[i].m_playerID;
                        Network.Networker.Instance.SendMessage(msg);
                    }
                }
            }
        }
        return m_curArenaPlayerData;
    }
    /// <summary>
    /// 队伍中的人是否全部准备
    /// </summary>
    /// <returns></returns>
    public bool AllPlayerIsPrepare()
    {
        bool isPrepare = true;
        for (int i = 0; i < m_curArenaPlayerData.Count; i++)
        {
            if (m_curArenaPlayerData[i] == null || !m_curArenaPlayerData[i].isPrepare)
            {
                isPrepare = false;
                break;
            }
        }
        return isPrepare;
    }
    /// <summary>
    /// 自己是队长
    /// </summary>
    /// <returns></returns>
    public bool LPIsLeader()
    {
        ArenaPlayerData playerData = GetArenaPlayerDataById(PelnoTra.LPersistentData.lpRoleId);
        return playerData != null && playerData.isLeader;
    }
    #endregion
    #region Private Method
    /// <summary>
    /// 更新面板数据
    /// </summary>
    /// <param name="needOpen"></param>
    public void UpdatePanel(bool needOpen, ArenaPlayerData info = null)
    {
        ArenaPreparePanel arenaPreparePanel = null;
        if (needOpen)
        {
            arenaPreparePanel = ArenaPreparePanel.Open();
        }
        else
        {
            arenaPreparePanel = Singleton<UIManager>.Instance.FindUISceneByType<ArenaPreparePanel>();
        }
        if (arenaPreparePanel != null)
        {
            arenaPreparePanel.UpdatePlayerInfo(info, m_isMatch);
        }

        if (info == null)//有成员发送变化时不更新主面板数据 可在匹配面板更新
        {
            UpdateMainPanelShowInfo();
        }
    }
    /// <summary>
    /// 匹配时刷新匹配界面
    /// </summary>
    /// <param name="isMatch"></param>
    public void UpdatePanelMatch(bool isMatch)
    {
        var arenaPreparePanel = Singleton<UIManager>.Instance.FindUISceneByType<ArenaPreparePanel>();
        if (arenaPreparePanel != null)
        {
            arenaPreparePanel.UpdateIsMatch(isMatch);
        }
        UpdateMainPanelShowInfo();
    }
    /// <summary>
    /// 更新主界面显示数据
    /// </summary>
    public void UpdateMainPanelShowInfo()
    {
        if (Daily.DailyManager.Instance.CheckValid(Daily.DailyType.CrossServerArena)&&Daily.DailyManager.Instance.IsDailyActive(25))
        {
            string btnText = string.Empty;
            if (m_curArenaPlayerData.Count > 0)
            {
                btnText = string.Format(TextManager.GetText_S(isMatch ? TextDef.ArenaMatching : TextDef.ActivityTips_ArenaTip), m_curArenaPlayerData.Count, m_maxArenaCount);
            }
            else
            {
                btnText = TextManager.GetText_S(TextDef.RankReward_FightingCapTitle);
            }
            string texName = "gantanhao";
            Action action = () =>
            {
                ArenaPreparePanel.Open();
            };
            MainPanel.SetTempActivityBtn(btnText, texName, action);
        }
    }
    public void ClosePanel()
    {
        ArenaPreparePanel.Close();
    }
    #endregion
    #region 跨服竞技场

    /// <summary>
    /// 获取竞技场等级描述(静态文本枚举值 英雄 王者 至尊)
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string GetArenaDesc(int value)
    {
        string result = string.Empty;
        if (GetArenaStageData != null)
        {
            for (int i = 0; i < GetArenaStageData.Length; i++)
            {
                if (GetArenaStageData[i] != null)
                {
                    if (value >= GetArenaStageData[i].stageValue)
                    {
                        result = GetArenaStageData[i].stageDesc;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// 竞技场等级下表获取种类
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public static string GetArenaDescByIndex(int index)
    {
        TextDef textIndex;
        switch (index)
        {
            case 1:
                {
                    textIndex = TextDef.Arena_Hero;
                }
                break;
            case 2:
                {
                    textIndex = TextDef.Arena_King;
                }
                break;
            case 3:
                {
                    textIndex = TextDef.Arena_God;
                }
                break;
            case 4:
                {
                    textIndex = TextDef.Arena_Monk;
                }
                break;
            case 5:
                {
                    textIndex = TextDef.Arena_Daoist;
                }
                break;
            case 6:
                {
                    textIndex = TextDef.Arena_Asura;
                }
                break;
            default:
                {
                    textIndex = TextDef.Arena_Hero;
                }
                break;
        }
        return TextManager.GetText_S(textIndex);
    }
    /// <summary>
    /// 获取竞技场等级描述
    /// </summary>
    /// <returns></returns>
    public static ArenaStageData[] GetArenaStageData
    {
        get
        {
            if (arenaStageData == null)
            {
                var globalData = Database.GlobalSetup.Get("arena_Title");
                if (globalData != null && globalData.setpara != null)
                {
                    int arrCount = globalData.setpara.GetArrayCount();
                    arenaStageData = new ArenaStageData[arrCount];
                    for (int i = 0; i < arrCount; i++)
                    {
                        var tem = globalData.setpara.GetValue(i).ToTable();
                        if (tem != null && tem.GetArrayCount() >= 2)
                        {
                            ArenaStageData stage = new ArenaStageData();
                            stage.stageValue = tem.Get<int>(0);
                            stage.stageDesc = GetArenaDescByIndex(tem.Get<int>(1));

                            arenaStageData[i] = stage;
                        }
                    }
                }
                if (arenaStageData != null)
                {
                    for (int i = 0; i < arenaStageData.Length - 1; i++)
                    {
                        for (int j = 0; j < arenaStageData.Length - i - 1; j++)
                        {
                            if (arenaStageData[j] == null || (arenaStageData[j + 1] != null && arenaStageData[j].stageValue > arenaStageData[j + 1].stageValue))
                            {
                                ArenaStageData temp = arenaStageData[j];
                                arenaStageData[j] = arenaStageData[j + 1];
                                arenaStageData[j + 1] = temp;
                            }
                        }
                    }
                }
            }
            return arenaStageData;
        }
    }
    #endregion
}
#endif
