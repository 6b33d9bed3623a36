/*
 * Opens the skill details panel, or reuses it when it is open. It fills the panel from the skill
 * table: the skill's name, its description at the given level, its icon from the skill atlas, and
 * the caller's note.
 */
using Common;
using UnityEngine;

/// <summary>
/// A skill's details: its icon, name, description at a level, and a note from the caller (such
/// as when it opens).
/// </summary>
public class SkillDetailPanel : UIScene
{
    public static SkillDetailPanel Open(int skillID, string info, GameObject anchor, int level)
    {
        SkillDetailPanel panel = UIManager.Instance.FindUISceneByType<SkillDetailPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<SkillDetailPanel>("UI/Panel/Tips/SkillDetailPanel");
        }

        panel.gameObject.SetActive(true);

        Database.Skill skill = Database.Skill.Get(skillID);
        panel.transform.Find("Name").GetComponent<UILabel>().text = skill == null ? string.Empty : skill.SkillName;
        // An unknown skill, or one whose SkillInfo is "0", gets no description. Otherwise each {n}
        // takes the n-th data list's value at level, so level 3 takes the third value.
        panel.transform.Find("Des").GetComponent<UILabel>().text = skill == null || skill.SkillInfo == "0" ? string.Empty : SkillPanelLogic.NewReplaceString(skill.SkillInfo, skill.SkillData, level);
        // An unknown skill passes an empty icon name.
        UIResourPath.SetAllIcon(ResourceType.Skill, panel.transform.Find("Icon").GetComponent<UISprite>(), skill == null ? string.Empty : skill.SkillIcon.ToString());
        panel.transform.Find("Info").GetComponent<UILabel>().text = info;
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this);
    }
}
