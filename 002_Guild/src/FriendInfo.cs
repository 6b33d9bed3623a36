// A player near by or on the blacklist has a friend's fields: one record under two names.
global using BlackOrNearbyinfo = FriendInfo;

/// <summary>
/// One of the player's friends: role id, name, level and career.
/// </summary>
public class FriendInfo
{
    public ulong m_friendID;
    public string m_friendName = string.Empty;
    public int m_friendLevel;
    public int m_friendCareer;
}
