using System.Collections.Generic;
using Common;
using UnityEngine;

/// <summary>
/// The player's team, opened from the main screen's team button: one row per member with the
/// member's name (none while the player has no team), kept up to date as the team changes.
/// </summary>
public class TeamPanel : UIScene
{
    public static TeamPanel Open()
    {
        TeamPanel panel = UIManager.Instance.FindUISceneByType<TeamPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<TeamPanel>("UI/Panel/Team/TeamPanel");
        }

        panel.gameObject.SetActive(true);
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        Singleton<TeamManager>.Instance.m_onTeamMemberChanged += OnTeamMemberChanged;
        OnTeamMemberChanged(Singleton<TeamManager>.Instance.m_teamInfo, 0);
    }

    protected override void OnPreDestroy()
    {
        Singleton<TeamManager>.Instance.m_onTeamMemberChanged -= OnTeamMemberChanged;
    }

    /// <summary>One row per member, cloned from the hidden template Members/Member.</summary>
    void OnTeamMemberChanged(TeamManager.TeamInfo data, ulong whoChanged)
    {
        Transform list = transform.Find("Members");
        List<Transform> rows = UIHelps.MakeRows(list, list.Find("Member").gameObject, data == null ? 0 : data.m_members.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            rows[i].name = "Member";
            rows[i].Find("Name").GetComponent<UILabel>().text = data.m_members[i].m_playerName;
        }
    }
}
