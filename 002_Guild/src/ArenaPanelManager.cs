using System.Collections.Generic;
using Network;
using Network.Messages;

/// <summary>
/// The arena's data: the hall of fame the server sends (GS2U_ArenaKingList), shown on the open
/// ArenaPanel, and the worships the player has done today (a daily counter).
/// </summary>
public class ArenaPanelManager : Singleton<ArenaPanelManager>
{
    public int kingWorshipCount;
    NetMessageReg m_msgReg;

    public override void Initialize()
    {
        m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_ArenaKingList>(OnNetMessage));
    }

    public override void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
        }

        m_msgReg = null;
        kingWorshipCount = 0;
    }

    void OnNetMessage(GS2U_ArenaKingList msg)
    {
        ArenaPanel panel = Common.UIManager.Instance.FindUISceneByType<ArenaPanel>();
        if (panel == null)
        {
            return;
        }

        var kings = new List<ArenaData.PlayerArenaInfo>();
        foreach (ArenaKingInfo king in msg.m_kings ?? new List<ArenaKingInfo>())
        {
            kings.Add(new ArenaData.PlayerArenaInfo { m_playerCommonBaseInfo = king.m_playerCommonBaseInfo, m_playerArenaStatus = king.m_playerArenaStatus });
        }

        panel.kingWorship.SetKingPlayerCards(kings);
    }
}
