/// <summary>
/// The game's functions that open with the role's level (the main menu table's ids).
/// </summary>
public enum TMenuType
{
    Rune = 1,
    ResourceMake_Item = 2,
    ResourceMake_Equip = 3,
    MadeaArtifact = 4,
    Equip = 5,
    Mount = 6,
    TransformP = 7,
    Diamond = 8,
}
