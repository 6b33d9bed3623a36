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

    /// <summary>
    /// Opens the function's panel (the daily list on the page of index); the functions whose
    /// panels are not part of this client open nothing.
    /// </summary>
    public static void MainMenuFunc(TMenuType type, int index = 0)
    {
        switch (type)
        {
            case TMenuType.Rune:
                Rune.RunePanel.Open();
                break;
            case TMenuType.ResourceMake_Item:
            case TMenuType.ResourceMake_Equip:
                ResourceMakePanel.Open();
                break;
            case TMenuType.Equip:
                ImprovePanel.Open();
                break;
            case TMenuType.Daily:
                DailyPanel daily = SinglePanelMgr.Instance.DailyPanel;
                break;
            case TMenuType.Welfare:
                Welfare.WelfarePanel.Open();
                break;
            case TMenuType.RechargeActivity:
                RechargeActivityPanel.Open();
                break;
            case TMenuType.Bag:
                SinglePanelMgr.Instance.Character.SetPanelTrue(CharacterPanel.PanelType.RolePackage);
                break;
        }
    }

    /// <summary>Whether the function is open (0: none needed) and the role has reached the level.</summary>
    public static bool IsMenuActive(TMenuType type, int level)
    {
        return ((int)type == 0 || IsMenuActive(type)) && LPersistentData.props != null && LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level) >= level;
    }
}
