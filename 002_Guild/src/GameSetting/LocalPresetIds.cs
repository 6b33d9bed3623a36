namespace GameSetting
{
    /// <summary>
    /// Ids of values the server keeps for the role (GameSettingData).
    /// </summary>
    public enum LocalPresetIds : ushort
    {
        /// <summary>The diamonds the role has recharged.</summary>
        LAID_MYVIPLEVEL = 20001,
        /// <summary>The recharge grades already taken: accumulated in the low 16 bits, seven-day in the high.</summary>
        LAID_VIPACCUMULATION = 20002,
        /// <summary>When the recharge activities end (seconds since 1970, server time).</summary>
        LAID_RECHARGEACTIVITYEND = 20003,
        /// <summary>The days of the seven-day sign-in taken.</summary>
        LAID_SEVENDAYSIGNED = 20004,
        /// <summary>The experience gathered while away, to be taken.</summary>
        LAID_LEAVEDEXP = 20005,
        /// <summary>The revive settings: seconds before a free revive, the paid revive's WealthType and cost.</summary>
        LAID_REVIVE_CD = 20006,
        LAID_REVIVE_MONEYTYPE = 20007,
        LAID_REVIVE_COST = 20008,
    }
}
