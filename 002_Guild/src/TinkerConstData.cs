/// <summary>
/// What a crafting recipe makes (the recipe table's sourceType).
/// </summary>
public static class TinkerConstData
{
    public const int NEWTINKRE_SOURCETYPE_ITEM = 1;
    public const int NEWTINKRE_SOURCETYPE_EQUIP = 2;
    public const int NEWTINKRE_SOURCETYPE_RUNE = 3;
    public const int NEWTINKRE_SOURCETYPE_ARTIFACT = 4;
}
