/// <summary>
/// The kinds of dungeon maps (a Mapsetting of type 3, TMapType.InstanceMap): its subtype.
/// </summary>
public enum SceneSubType_Copy
{
    CrossServerBattle = 15,
    CrossServerArena = 17,
    /// <summary>The cross-server demon hunt (team PVE).</summary>
    Fumo = 18,
    Wedding = 19,
    /// <summary>The lovers' festival map, where the festival show plays.</summary>
    Map20 = 20,
}
