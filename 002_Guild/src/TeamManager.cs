using System.Collections.Generic;
using Network;
using Network.Messages;

/// <summary>
/// The player's team, as the server sends it (GS2U_TeamInfo): the leader and the members; it
/// tells of each change (m_onTeamMemberChanged, Sig.Team).
/// </summary>
public class TeamManager : Singleton<TeamManager>
{
    /// <summary>A team: its leader and members.</summary>
    public class TeamInfo
    {
        public ulong m_leaderID;
        public List<TeamMember> m_members = new List<TeamMember>();

        public TeamMember GetMember(ulong playerID)
        {
            return m_members.Find(m => m.m_playerID == playerID);
        }
    }

    /// <summary>A team's member: role id and name.</summary>
    public class TeamMember
    {
        public ulong m_playerID;
        public string m_name;
    }

    public delegate void TeamMemberChanged(TeamInfo data, ulong whoChanged);

    /// <summary>The team; null while the player has none.</summary>
    public TeamInfo m_teamInfo;
    public TeamMemberChanged m_onTeamMemberChanged;
    bool m_autoEnterLeadersCopy;
    NetMessageReg m_msgReg;

    public override void Initialize()
    {
        m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_TeamInfo>(OnNetMessage));
    }

    public override void Uninitialize()
    {
        if (m_msgReg != null)
            m_msgReg.Dispose();
        m_msgReg = null;
        m_teamInfo = null;
    }

    void OnNetMessage(GS2U_TeamInfo msg)
    {
        m_teamInfo = null;
        if (msg.m_members != null && msg.m_members.Count > 0)
        {
            m_teamInfo = new TeamInfo { m_leaderID = msg.m_leaderID };
            foreach (TeamMemberInfo m in msg.m_members)
                m_teamInfo.m_members.Add(new TeamMember { m_playerID = m.m_playerID, m_name = m.m_name });
        }
        if (m_onTeamMemberChanged != null)
            m_onTeamMemberChanged(m_teamInfo, 0);
        Game.Sig.Team.emit_TeamMemberChanged(m_teamInfo, 0);
    }

    public bool isInTeam()
    {
        return m_teamInfo != null;
    }

    public bool isLpLeader()
    {
        return m_teamInfo != null && m_teamInfo.m_leaderID == PelnoTra.LPersistentData.lpRoleId;
    }

    public List<TeamMember> teamMembers
    {
        get { return m_teamInfo == null ? null : m_teamInfo.m_members; }
    }

    public void Send_LeaveAwayTeam()
    {
        Networker.Instance.SendMessage(new U2GS_LeaveTeam());
    }

    /// <summary>Whether the player follows the team's leader into copies (the player's choice).</summary>
    public bool IsAutoEnterLeadersCopy()
    {
        return m_autoEnterLeadersCopy;
    }

    public void SetAutoEnterLeadersCopy(bool follow)
    {
        m_autoEnterLeadersCopy = follow;
    }
}
