/// <summary>
/// A skill as the UI shows it: its name, its description (at its first level) and its icon.
/// </summary>
public class SkillProtoClient
{
    public string m_skillName;
    public string m_skillDesc;
    public string m_skillIcon;
}
