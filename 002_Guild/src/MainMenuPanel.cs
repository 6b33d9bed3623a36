using Network.Messages;
using PelnoTra;

/// <summary>
/// The main menu: which of the game's functions the role has opened.
/// </summary>
public class MainMenuPanel : UIScene
{
    /// <summary>Whether the function is open: the role has the level its menu row asks.</summary>
    public static bool IsMenuActive(TMenuType type)
    {
        Database.MainMenu menu = Database.MainMenu.Get((int)type);
        int level = LPersistentData.props == null ? 0 : LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level);
        return menu != null && level >= menu.openlevel;
    }

    /// <summary>Whether the function is open (0: none needed) and the role has reached the level.</summary>
    public static bool IsMenuActive(TMenuType type, int level)
    {
        return ((int)type == 0 || IsMenuActive(type)) && LPersistentData.props != null && LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level) >= level;
    }
}
