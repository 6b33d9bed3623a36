/// <summary>
/// A team near the player: its id, its leader's name and level, and how many members it has.
/// </summary>
public class NearTeamInfo
{
    public long m_teamID;
    public string m_leaderName = string.Empty;
    public int m_leaderLevel;
    public int m_numberOfTeam;
}
