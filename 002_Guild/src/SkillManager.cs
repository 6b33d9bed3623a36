/// <summary>
/// The role's skills (the skill panel is not part of this client): PanelLogicManager starts and stops it, and it holds nothing here.
/// </summary>
public class SkillManager : Singleton<SkillManager>
{
}
