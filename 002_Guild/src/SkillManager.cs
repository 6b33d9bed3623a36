/// <summary>
/// The role's skills (the skill panel is not part of this client): PanelLogicManager starts and
/// stops it; it shows skills from the skill table.
/// </summary>
public class SkillManager : Singleton<SkillManager>
{
    /// <summary>The skill of that id as the UI shows it, or null for an unknown one.</summary>
    public SkillProtoClient GetSkillProto(uint skillId)
    {
        Database.Skill skill = Database.Skill.Get((int)skillId);
        if (skill == null)
        {
            return null;
        }

        SkillProtoClient proto = new SkillProtoClient();
        proto.m_skillName = skill.SkillName;
        // A SkillInfo of "0" means no description.
        proto.m_skillDesc = SkillPanelLogic.NewReplaceString(skill.SkillInfo == "0" ? string.Empty : skill.SkillInfo, skill.SkillData, 1);
        proto.m_skillIcon = skill.SkillIcon.ToString();
        return proto;
    }
}
