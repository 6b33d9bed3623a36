/// <summary>
/// The world map: it holds the guild grab overlay (GuildGrabMap) and shows the map chosen on
/// it, with a teleport button for it.
/// </summary>
public class WorldMap : UIScene
{
    public int targetMap;
    public bool teleportShown;

    /// <summary>The map's shown name; empty for an unknown map.</summary>
    public static string GetMapNameByID(int mapId)
    {
        Database.Mapsetting map = Database.Mapsetting.Get(mapId);
        return map == null ? string.Empty : map.show_name;
    }

    /// <summary>Drops the teleport the open world map still has a target for.</summary>
    public static void AutoCheckTeleportRequesting()
    {
        WorldMap panel = Common.UIManager.Instance.FindUISceneByType<WorldMap>();
        if (panel != null)
        {
            panel.targetMap = 0;
        }
    }

    /// <summary>Shows the guild grab overlay.</summary>
    public void OpenGuildMap()
    {
        transform.Find("GuildGrab").gameObject.SetActive(true);
    }

    public void TeleportFunc_ShowTargetMap(int mapId)
    {
        targetMap = mapId;
    }

    /// <summary>The teleport button shows for a map the role's level lets it enter.</summary>
    public void CheckTeleportBtnShow(int mapId)
    {
        Database.Mapsetting map = Database.Mapsetting.Get(mapId);
        int level = PelnoTra.LPersistentData.props == null ? 0 : PelnoTra.LPersistentData.props.GetBaseProp<int>(Network.Messages.RolebaseAttribute.Level);
        teleportShown = map != null && level >= map.playerEnter_MinLevel;
    }
}
