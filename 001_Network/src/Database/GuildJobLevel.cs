namespace Database
{
    /// <summary>
    /// A member's job in the guild (the role's GuildLevel): the ones that lead it.
    /// </summary>
    public enum GuildJobLevel
    {
        Manager = 3,
        Grade = 9,
    }
}
