/// <summary>
/// The world map: it holds the guild grab overlay (GuildGrabMap) and shows the map chosen on
/// it, with a teleport button for it.
/// </summary>
public class WorldMap : UIScene
{
    public int targetMap;
    public bool teleportShown;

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
