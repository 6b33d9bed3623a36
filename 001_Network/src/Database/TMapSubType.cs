namespace Database
{
    /// <summary>
    /// The kinds of guild (union) maps (the map table's subtype of a UnionMap).
    /// </summary>
    public enum TMapSubType
    {
        Guild = 1,
        GuildGrab = 2,
        GuildPVP = 3,
        OPBossAttack = 4,
    }
}
