namespace Database
{
    /// <summary>
    /// The kinds of journey (lvexing) maps (the map table's subtype of one).
    /// </summary>
    public enum TLvXingMapType
    {
        HuangMo = 1,
    }
}
