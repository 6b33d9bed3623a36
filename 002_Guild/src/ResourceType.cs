/// <summary>
/// The atlases that UI icons come from.
/// </summary>
public enum ResourceType
{
    Public,
    Item,
    Skill,
    Rune,
    Equip,
    MainMenu,
}
