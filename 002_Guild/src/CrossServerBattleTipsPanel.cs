using Common;

/// <summary>
/// The cross-server battle's tips, open on its map: the map's name.
/// </summary>
public class CrossServerBattleTipsPanel : UIScene
{
    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    /// <summary>Shows the map's name (its id when the map is not known).</summary>
    public void SetMapInfo(int mapId)
    {
        Database.Mapsetting map = Database.Mapsetting.Get(mapId);
        transform.Find("MapName").GetComponent<UILabel>().text = map == null ? mapId.ToString() : map.show_name;
    }
}
