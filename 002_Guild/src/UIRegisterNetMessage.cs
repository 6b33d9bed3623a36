using Network;
using Network.Messages;

/// <summary>
/// Registers the server's messages that the panel logics of PanelLogicManager handle, and those
/// that go to a part of the main screen.
/// </summary>
public class UIRegisterNetMessage
{
    NetMessageReg m_msgReg;

    public void RegisterNetMessageHandler()
    {
        DisposeMessage();
        PanelLogicManager logics = PanelLogicManager.Instance;
        m_msgReg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_WaitReviveTime>(logics.guildPVPLogic.OnRecei_WaitReviveTime),
            NetMessageReg.Bind<GS2U_GuildBattlePoint>(logics.guildPVPLogic.OnRecei_GuildBattlePoint),
            NetMessageReg.Bind<GS2U_GuildBattleRank>(logics.guildPVPLogic.OnRecei_GuildBattleRank),
            NetMessageReg.Bind<GS2U_GuildBattleList>(logics.guildPVPLogic.OnRecei_GuildBattleList),
            NetMessageReg.Bind<GS2U_SendPlayerPersonalityInfo>(logics.personalityPanelLogic.PersonalityInit),
            NetMessageReg.Bind<UpLoadingPhoto>(logics.personalityPanelLogic.InitLoadingPhoto),
            NetMessageReg.Bind<GS2U_GainImpression>(logics.personalityPanelLogic.AddImpressionToMe),
            NetMessageReg.Bind<guild_monster_info>(OnGuildMonsterInfo));
    }

    /// <summary>The guild monster's calls left, which the activity bar's call button asked for, go to the bar's confirm.</summary>
    static void OnGuildMonsterInfo(guild_monster_info msg)
    {
        MainPanel mainPanel = Common.UIManager.Instance.FindUISceneByType<MainPanel>();
        if (mainPanel != null)
        {
            mainPanel.activityPanel.ReceiveCallData(msg);
        }
    }

    public void DisposeMessage()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
        }

        m_msgReg = null;
    }
}
