namespace Daily
{
    /// <summary>
    /// The timed activities whose state the server sends (GS2U_ActivityState.m_activityID).
    /// </summary>
    public enum ActivityType : byte
    {
        WorldWar = 1,
        WildEscort = 2,
        MonsterGod = 3,
        GuildBattle = 4,
    }
}
