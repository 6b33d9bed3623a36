namespace Database
{
    /// <summary>
    /// The kinds of maps (the map table's type). A normal map is the wild, and the cities.
    /// </summary>
    public enum TMapType
    {
        NorMap = 1,
        MAPTYPE_WILD = NorMap,
        city = NorMap,
        UnionMap = 2,
        InstanceMap = 3,
        lvexing = 4,
        MAPTYPE_MINING = 5,
    }
}
