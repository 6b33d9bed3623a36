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
            {
                return null;
            }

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
        {
            m_msgReg.Dispose();
        }

        m_msgReg = null;
        m_serverData.Clear();
        deadInfo = null;
    }

    void OnNetMessage(GS2U_ServerData msg)
    {
        foreach (ServerDataItem item in msg.m_data ?? new List<ServerDataItem>())
        {
            m_serverData[item.m_id] = item.m_value;
        }
    }

    /// <summary>
    /// Switches the server keeps as bits of its values: a switch's number is its value's id
    /// times 32 plus the bit (0 to 31).
    /// </summary>
    public enum ServerSetting
    {
        ClientSetting_Daily_OutOfFuliDao = 52299 * 32 + 16,
        ClientSetting_Daily_BonusMonster = 52299 * 32 + 17,
        ClientSetting_Daily_BravetrialCayon = 52299 * 32 + 18,
        ClientSetting_Daily_KeyLuzeBoss = 52299 * 32 + 19,
        ClientSetting_Daily_BossBattle = 52299 * 32 + 20,
        ClientSetting_Daily_QAAndA = 52299 * 32 + 21,
        ClientSetting_Daily_Tower = 52299 * 32 + 22,
        ClientSetting_Daily_NewYear = 52299 * 32 + 23,
        ClientSetting_Daily_CrossBatter = 52299 * 32 + 24,
        ClientSetting_Daily_CrossArena = 52299 * 32 + 25,
        ClientSetting_Daily_WorldWar = 52299 * 32 + 26,
        ClientSetting_Daily_WorldEscort = 52299 * 32 + 27,
        ClientSetting_Verification_Patch = 52299 * 32 + 28,
    }

    /// <summary>The player's own switches, numbered as ServerSetting's.</summary>
    public enum GameSettingType
    {
        PlayerBitVar_RobitAnswer = 52300 * 32 + 0,
    }

    /// <summary>Whether the switch of that number (id times 32 plus bit) is on; off while its value is not sent.</summary>
    public bool TryGetEnumIndexedServerDataFromDict_Bool(int index)
    {
        uint value;
        return TryGetServerDataFromDict((ushort)(index >> 5), out value) && (value & (1u << (index & 31))) != 0;
    }

    public bool TryGetEnumIndexedServerDataFromDict_Bool(ServerSetting setting)
    {
        return TryGetEnumIndexedServerDataFromDict_Bool((int)setting);
    }

    public bool isSwitchOn(GameSettingType type)
    {
        return TryGetEnumIndexedServerDataFromDict_Bool((int)type);
    }

    /// <summary>Runs once a frame; the values change only when the server sends them.</summary>
    public void OnUpdate(float deltaTime)
    {
    }

    /// <summary>The value of that id; false while the server has sent none.</summary>
    public bool TryGetServerDataFromDict(ushort id, out uint value)
    {
        return m_serverData.TryGetValue(id, out value);
    }
}
