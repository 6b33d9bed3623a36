namespace Database
{
    /// <summary>
    /// What kind of map a map is.
    /// </summary>
    public static class MapUtil
    {
        public static bool MapIsGuildGrab(Mapsetting map)
        {
            return map != null && map.subtype == MapSubType.GuildGrab;
        }

        public static bool MapIsGuildPVP(Mapsetting map)
        {
            return map != null && map.subtype == MapSubType.GuildPVP;
        }
    }
}
