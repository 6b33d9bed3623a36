namespace Guild
{
    /// <summary>
    /// The guild jobs that lead the guild, as the role's GuildLevel holds them: other names for
    /// Database.GuildJobLevel's.
    /// </summary>
    public enum GuildLevelCfg
    {
        Champion = (int)Database.GuildJobLevel.Grade,
        Warrior = (int)Database.GuildJobLevel.Manager,
    }
}
