using System.Collections.Generic;
using Network;
using Network.Messages;

/// <summary>
/// The rankings the server sends (GS2U_RankList), kept by their type until a newer one of that
/// type comes; Sig.Rank tells of each.
/// </summary>
public class RankManager : Singleton<RankManager>
{
    readonly Dictionary<int, List<RankInfo>> m_datas = new Dictionary<int, List<RankInfo>>();
    NetMessageReg m_msgReg;

    public override void Initialize()
    {
        m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_RankList>(OnNetMessage));
    }

    public override void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
        }

        m_msgReg = null;
        m_datas.Clear();
    }

    /// <summary>The ranking of that type, or null when none has come.</summary>
    public List<RankInfo> GetDatas(int type)
    {
        List<RankInfo> datas;
        return m_datas.TryGetValue(type, out datas) ? datas : null;
    }

    void OnNetMessage(GS2U_RankList msg)
    {
        m_datas[msg.m_type] = msg.m_list ?? new List<RankInfo>();
        Game.Sig.Rank.emit_OnRecvRankInfo(msg.m_type);
    }
}
