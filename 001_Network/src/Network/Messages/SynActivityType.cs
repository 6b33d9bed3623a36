namespace Network.Messages
{
    /// <summary>
    /// The activities whose rewards U2GS_RechargeGettingEvent takes.
    /// </summary>
    public enum SynActivityType : uint
    {
        SYNACTIVITYTYPE_RECHARGE_7DAT = 1,
        SYNACTIVITYTYPE_RECHARGE_ACCUMULATION = 2,
    }
}
