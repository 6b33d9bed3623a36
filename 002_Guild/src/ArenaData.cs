/// <summary>
/// The arena's data as the panels use it.
/// </summary>
public class ArenaData
{
    /// <summary>A player of the arena's hall of fame: who and at what place.</summary>
    public class PlayerArenaInfo : Network.Messages.ArenaKingInfo
    {
    }
}
