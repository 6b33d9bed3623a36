namespace PelnoTra
{
    /// <summary>
    /// What a mission object is, by the object table's type.
    /// </summary>
    public enum CollectType
    {
        DropItemType = 1,
        GuildCannonType = 2,
        CrossServe1Type = 3,
        CrossServe2Type = 4,
        CrossServe3Type = 5,
        GuildResident = 6,
        GuildResidentCollect = 7,
        GuildDrink = 8,
        GuildDinner = 9,
        GuildGrabFlag = 10,
        GuildGrabBuff = 11,
        LoveTest = 12,
    }
}
