/*
 * Routes guild PvP server messages to their panels and keeps the state around them. Initialize
 * hooks ChangeMap to the scene's map-change signal, and Uninitialize must unhook it. Battle point
 * messages update the in-battle show panel, creating it for the first message. The rank message
 * marks the battle finished, loads the result panel and tells the show panel that time is up. The
 * revive wait time sits in a static field that is consumed when read.
 */
using System;
using UnityEngine;
using Network.Messages;
using UICommon;
using Database;
using Network;
using PelnoTra;
using Game;

public class GuildPVPLogic
{
    private ulong m_redGuildID; // 红队的公会或天炮
    /// <summary>
    /// Set false when the first point message creates the show panel, and true once the rank
    /// message arrives.
    /// </summary>
    private bool m_isShowFinish;
    public ulong redGuildID
    {
        get { return m_redGuildID; }
        set { m_redGuildID = value; }
    }

    public bool isShowFinish
    { get { return m_isShowFinish; } }
    private ulong m_blueGuildID; // 蓝队的公会或天炮
    public ulong blueGuildID
    {
        get { return m_blueGuildID; }
        set { m_blueGuildID = value; }
    }

    private static int m_deadWaitTime = 0; // 死亡后复活倒计时
    /// <summary>
    /// Reading returns the stored seconds and resets them to 0, so a second read gives 0 until the
    /// next GS2U_WaitReviveTime.
    /// </summary>
    public static int deadWaitTime
    {
        get
        {
            int sec = m_deadWaitTime;
            m_deadWaitTime = 0;
            return sec;
        }
    }

    public void Initialize()
    {
        m_deadWaitTime = 0;
        Sig.scene.slot_ChangeMap += ChangeMap;
    }

    public void Uninitialize()
    {
        Sig.scene.slot_ChangeMap -= ChangeMap;
    }

    public void EnterToLoginInitData()
    { m_deadWaitTime = 0; }

    public void BackToLoginClearData()
    { m_deadWaitTime = 0; }

    #region MessageUpdate
    public void OnRecei_WaitReviveTime(GS2U_WaitReviveTime msg)
    {
        m_deadWaitTime = msg.m_waitTime;
    }

    public void OnRecei_GuildBattlePoint(GS2U_GuildBattlePoint msg)
    {
        // An existing show panel gets a live update. Otherwise the panel is obtained through
        // GetGuildPVPShowPanel and handles the message as its first result.
        GuildPVPShowPanel showPanel = SinglePanelMgr.Instance.TryGetGuildPVPShowPanel();
        if (showPanel != null)
        {
            showPanel.RealTimeGuildPVPResult(msg);
        }
        else
        {
            m_isShowFinish = false;
            showPanel = SinglePanelMgr.Instance.GetGuildPVPShowPanel();
            if (showPanel != null)
            {
                showPanel.HandleFirstResult(msg);
            }
        }
    }

    private void ClearGuildMark()
    {
        //红队的公会或天炮
        redGuildID = 0;
        //蓝队的公会或天炮
        blueGuildID = 0;
    }

    public void OnRecei_GuildBattleRank(GS2U_GuildBattleRank msg)
    {
        m_isShowFinish = true;
        GuildPVPResultPanel resultPanel = SinglePanelMgr.Instance.GetGuildPVPResultPanel();
        if (resultPanel != null)
        {
            resultPanel.LoadResult(msg);
        }

        GuildPVPShowPanel showPanel = SinglePanelMgr.Instance.TryGetGuildPVPShowPanel();
        if (showPanel != null)
        {
            showPanel.NoTimeLeft();
        }
    }


    public void OnRecei_GuildBattleList(GS2U_GuildBattleList msg)
    {
        GuildPVPPanel guildPVPPanel = SinglePanelMgr.Instance.GetGuildPVPPanel();
        if (guildPVPPanel != null)
        {
            guildPVPPanel.ReceiveAllResult(msg);
        }
    }
    #endregion

    /// <summary>
    /// Entering a guild PvP map closes the PvP lobby and the guild panel and zeroes both team ids.
    /// Any other map closes the in-battle show panel.
    /// </summary>
    public void ChangeMap(Mapsetting mapInfo)
    {
        if (MapUtil.MapIsGuildPVP(mapInfo))
        {
            SinglePanelMgr.ClosePanel<GuildPVPPanel>();
            Guild.GuildPanel guildPanel = Common.UIManager.Instance.FindUISceneByType<Guild.GuildPanel>();
            if (guildPanel != null)
            {
                Common.UIManager.Instance.CloseScene(guildPanel);
            }
            ClearGuildMark();
        }
        else
        {
            SinglePanelMgr.ClosePanel<GuildPVPShowPanel>();
        }
    }

    /// <summary>
    /// True only when there is an active scene, it contains a player with this code, the map is a
    /// guild PvP map and CombatUtil.IsInAssociation is false for the local player and that player.
    /// A missing scene or player gives false.
    /// </summary>
    public static bool IsInGuildPVPAgainstCamp(ulong playerCode)
    {
        bool bRet = false;
        Scene scene = WorldState.activeScene;
        if (scene != null)
        {
            int mapID = scene.mapId;
            Player player = scene.Find<Player>(playerCode);
            if (player != null)
            {
                // 是否公会战地图
                bRet = MapUtil.MapIsGuildPVP(Mapsetting.Get(mapID))
                    && !CombatUtil.IsInAssociation(scene.GetLocalPlayer(), player);
            }
        }
        return bRet;
    }


    // 周六和周日不开放
    public static bool IsTodayOpen()
    {
        DateTime dt = GameTime.GetCurDateTime;
        if (dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday)
        {
            return false;
        }
        return true;
    }
}
