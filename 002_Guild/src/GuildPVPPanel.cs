using Network.Messages;

/// <summary>
/// The guild battle's lobby: the list of the battle's results.
/// </summary>
public class GuildPVPPanel : UIScene
{
    public GS2U_GuildBattleList results;

    public void ReceiveAllResult(GS2U_GuildBattleList msg)
    {
        results = msg;
    }
}
