namespace Database
{
    /// <summary>
    /// What kind of map a map is.
    /// </summary>
    public static class MapUtil
    {
        public static bool MapIsGuildGrab(Mapsetting map)
        {
            return map != null && map.GetMapType() == TMapType.UnionMap && map.subtype == (int)TMapSubType.GuildGrab;
        }

        public static bool MapIsGuildPVP(Mapsetting map)
        {
            return map != null && map.GetMapType() == TMapType.UnionMap && map.subtype == (int)TMapSubType.GuildPVP;
        }

        /// <summary>Another name for MapIsGuildPVP.</summary>
        public static bool MapIsGuildPVPBattle(Mapsetting map)
        {
            return MapIsGuildPVP(map);
        }

        static bool IsCopy(Mapsetting map, SceneSubType_Copy subtype)
        {
            return map != null && map.GetMapType() == TMapType.InstanceMap && map.subtype == (int)subtype;
        }

        /// <summary>The dark land's maps, as the daily activities know them.</summary>
        public static bool MapIsDarkLand(Mapsetting map)
        {
            return map != null && Daily.DailyManager.Instance.IsDarkLand(map);
        }

        public static bool MapIsFumo(Mapsetting map)
        {
            return IsCopy(map, SceneSubType_Copy.Fumo);
        }

        /// <summary>The maps played across servers: the battle, the arena and the demon hunt.</summary>
        public static bool MapIsInCross(Mapsetting map)
        {
            return IsCopy(map, SceneSubType_Copy.CrossServerBattle) || IsCopy(map, SceneSubType_Copy.CrossServerArena) || MapIsFumo(map);
        }

        public static bool MapIsWedding(Mapsetting map)
        {
            return IsCopy(map, SceneSubType_Copy.Wedding);
        }

        public static bool MapIsMap20(Mapsetting map)
        {
            return IsCopy(map, SceneSubType_Copy.Map20);
        }
    }
}
