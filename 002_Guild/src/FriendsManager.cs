using System.Collections.Generic;

/// <summary>
/// The player's friends by role id. No message of this client carries the friend list, so the
/// manager only keeps the list it holds (empty until something fills friendDict).
/// </summary>
public class FriendsManager : Singleton<FriendsManager>
{
    readonly Dictionary<ulong, FriendInfo> m_friendDict = new Dictionary<ulong, FriendInfo>();

    /// <summary>The friends, by role id.</summary>
    public Dictionary<ulong, FriendInfo> friendDict
    {
        get { return m_friendDict; }
    }

    /// <summary>The friend with this role id, or null when the player is no friend.</summary>
    public FriendInfo GetFriendInfo(ulong friendID)
    {
        FriendInfo info;
        return m_friendDict.TryGetValue(friendID, out info) ? info : null;
    }
}
