using System.Collections.Generic;
using Network;
using Network.Messages;

/// <summary>
/// The player's team, as the server sends it (GS2U_TeamInfo): the leader and the members, with the
/// teammates' force (GS2U_TeammateForce); it tells of each change (m_onTeamMemberChanged,
/// Sig.Team), and of the team's start into a copy (GS2U_PrepareEnterCopy). It sends the player's
/// team operations and requests.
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

    /// <summary>A team's member: role id, name, level, career, whether online, force and the code of its character.</summary>
    public class TeamMember
    {
        public ulong m_playerID;
        public string m_playerName;
        public int m_level;
        public int m_career;
        public bool m_isOnline;
        public ulong m_force;
        public ulong m_code;
    }

    /// <summary>The operations of Send_TeamOperate.</summary>
    public enum TTeamOpType
    {
        ETeamOpType_Invite,
        ETeamOpType_ApplyIn,
        ETeamOpType_AwardLeader,
        ETeamOpType_RemoveMember,
    }

    /// <summary>The most members a team has.</summary>
    public const int MaxMembers = 3;

    public delegate void TeamMemberChanged(TeamInfo data, ulong whoChanged);

    /// <summary>The team; null while the player has none.</summary>
    public TeamInfo m_teamInfo;
    public TeamMemberChanged m_onTeamMemberChanged;
    bool m_autoEnterLeadersCopy;
    bool m_allowBeInvite = true;
    NetMessageReg m_msgReg;

    public override void Initialize()
    {
        m_msgReg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_TeamInfo>(OnNetMessage),
            NetMessageReg.Bind<GS2U_TeammateForce>(OnNetMessage),
            NetMessageReg.Bind<GS2U_PrepareEnterCopy>(msg => Game.Sig.Team.emit_PrepareEnterCopy(msg.m_seconds)));
    }

    public override void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
        }

        m_msgReg = null;
        m_teamInfo = null;
    }

    /// <summary>The whole team anew; a member keeps the force last heard of.</summary>
    void OnNetMessage(GS2U_TeamInfo msg)
    {
        TeamInfo old = m_teamInfo;
        m_teamInfo = null;
        if (msg.m_members != null && msg.m_members.Count > 0)
        {
            m_teamInfo = new TeamInfo { m_leaderID = msg.m_leaderID };
            foreach (TeamMemberInfo m in msg.m_members)
            {
                TeamMember before = old == null ? null : old.GetMember(m.m_playerID);
                m_teamInfo.m_members.Add(new TeamMember
                {
                    m_playerID = m.m_playerID, m_playerName = m.m_name, m_level = m.m_level, m_career = m.m_career,
                    m_isOnline = m.m_isOnline, m_code = m.m_code, m_force = before == null ? 0 : before.m_force,
                });
            }
        }
        Changed(0);
    }

    /// <summary>One teammate's force: only that member changed.</summary>
    void OnNetMessage(GS2U_TeammateForce msg)
    {
        TeamMember member = m_teamInfo == null ? null : m_teamInfo.GetMember(msg.m_playerID);
        if (member == null)
        {
            return;
        }

        member.m_force = msg.m_force;
        Changed(msg.m_playerID);
    }

    /// <summary>Tells of a change: whoChanged is the member who changed, 0 for the whole team.</summary>
    void Changed(ulong whoChanged)
    {
        if (m_onTeamMemberChanged != null)
        {
            m_onTeamMemberChanged(m_teamInfo, whoChanged);
        }

        Game.Sig.Team.emit_TeamMemberChanged(m_teamInfo, whoChanged);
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

    /// <summary>Sends the operation on that player (a team's id for ApplyIn).</summary>
    public void Send_TeamOperate(TTeamOpType type, ulong targetID)
    {
        U2GS_TeamOperate msg = new U2GS_TeamOperate();
        msg.m_opType = (int)type;
        msg.m_targetID = targetID;
        Networker.Instance.SendMessage(msg);
    }

    public void Send_RequestNearbyPlayer()
    {
        Networker.Instance.SendMessage(new U2GS_RequestNearbyPlayer());
    }

    public void Send_RequestNearbyTeam()
    {
        Networker.Instance.SendMessage(new U2GS_RequestNearbyTeam());
    }

    public void Send_RequestTeammateForce()
    {
        Networker.Instance.SendMessage(new U2GS_RequestTeammateForce());
    }

    /// <summary>Whether the player takes team invitations (the player's choice, told to the server).</summary>
    public bool IsAllowedBeInvite()
    {
        return m_allowBeInvite;
    }

    public void Send_ChangeInviteState(bool allow)
    {
        m_allowBeInvite = allow;
        U2GS_ChangeInviteState msg = new U2GS_ChangeInviteState();
        msg.m_allowInvite = allow;
        Networker.Instance.SendMessage(msg);
    }

    /// <summary>Whether that player can be invited: one not in the player's team, while the team has room.</summary>
    public bool IsInviteAble(ulong playerID)
    {
        if (m_teamInfo == null)
        {
            return true;
        }

        return m_teamInfo.GetMember(playerID) == null && m_teamInfo.m_members.Count < MaxMembers;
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
