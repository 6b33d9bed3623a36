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

    /// <summary>Who killed the local player at its last death (null: no one).</summary>
    public PelnoTra.Character.DeadInfo deadInfo;

    /// <summary>The revive settings: the wait before a free revive, and the paid revive's money and cost.</summary>
    public class PlayerDeadAndReviveData
    {
        public uint m_normalReviveCDTime;
        public int m_moneyType;
        public uint m_value;
    }

    /// <summary>The revive settings the server sent; null while it has sent none.</summary>
    public PlayerDeadAndReviveData playerReviveData
    {
        get
        {
            uint cd, moneyType, value;
            if (!TryGetServerDataFromDict((ushort)GameSetting.LocalPresetIds.LAID_REVIVE_CD, out cd))
                return null;
            TryGetServerDataFromDict((ushort)GameSetting.LocalPresetIds.LAID_REVIVE_MONEYTYPE, out moneyType);
            TryGetServerDataFromDict((ushort)GameSetting.LocalPresetIds.LAID_REVIVE_COST, out value);
            return new PlayerDeadAndReviveData { m_normalReviveCDTime = cd, m_moneyType = (int)moneyType, m_value = value };
        }
    }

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
        deadInfo = null;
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
