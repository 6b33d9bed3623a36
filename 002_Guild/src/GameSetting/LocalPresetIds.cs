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
    }
}
