namespace Welfare
{
    /// <summary>
    /// The welfare hub's pages (the welfare table's type).
    /// </summary>
    public enum WelfareType
    {
        Undefine = 0,
        EveryDay = 1,
        SevenDay = 2,
        MobileBind = 3,
        FriedsLottery = 4,
        MonthCard = 5,
        RechargeDay = 6,
        LeavedExp = 7,
        ResUpdate = 8,
        GrowGift = 9,
        OnlineReward = 10,
        LevelReward = 11,
        SevendayTarget = 12,
        OperatorActivity = 13,
    }
}
