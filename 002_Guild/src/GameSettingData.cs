using System.Collections.Generic;
using Network;
using Network.Messages;

/// <summary>
/// The values the server keeps for the role, by id (GS2U_ServerData): its settings and records
/// (GameSetting.LocalPresetIds names some).
/// </summary>
public class GameSettingData : Singleton<GameSettingData>
{
    readonly Dictionary<ushort, uint> m_serverData = new Dictionary<ushort, uint>();
    NetMessageReg m_msgReg;

    public override void Initialize()
    {
        m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_ServerData>(OnNetMessage));
    }

    public override void Uninitialize()
    {
        if (m_msgReg != null)
            m_msgReg.Dispose();
        m_msgReg = null;
        m_serverData.Clear();
    }

    void OnNetMessage(GS2U_ServerData msg)
    {
        foreach (ServerDataItem item in msg.m_data ?? new List<ServerDataItem>())
            m_serverData[item.m_id] = item.m_value;
    }

    /// <summary>The value of that id; false while the server has sent none.</summary>
    public bool TryGetServerDataFromDict(ushort id, out uint value)
    {
        return m_serverData.TryGetValue(id, out value);
    }
}
