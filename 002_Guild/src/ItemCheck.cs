using Network.Messages;
using PelnoTra;

/// <summary>
/// What goods the role can use.
/// </summary>
public static class ItemCheck
{
    /// <summary>The role's career (0 before the server has sent it).</summary>
    public static int GetCareer
    {
        get { return LPersistentData.props == null ? 0 : LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career); }
    }

    /// <summary>The role's level (0 before the server has sent it).</summary>
    public static int GetLevel
    {
        get { return LPersistentData.props == null ? 0 : LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level); }
    }

    /// <summary>Called when the game is left; the checks keep no state of their own.</summary>
    public static void UnInitialize()
    {
    }

    /// <summary>Whether goods for that career (0 for any) suit the role.</summary>
    public static bool CheckEquipCareer(int career)
    {
        return career == 0 || (LPersistentData.props != null && LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career) == career);
    }
}
