/// <summary>
/// The atlases that UI icons come from.
/// </summary>
public enum ResourceType
{
    Item,
    Skill,
}
