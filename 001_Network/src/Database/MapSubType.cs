namespace Database
{
    /// <summary>
    /// What a map is used for (the map table's subtype), which MapUtil tells.
    /// </summary>
    public enum MapSubType
    {
        Normal = 0,
        GuildGrab = 1,
        GuildPVP = 2,
    }
}
