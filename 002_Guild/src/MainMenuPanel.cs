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
}
