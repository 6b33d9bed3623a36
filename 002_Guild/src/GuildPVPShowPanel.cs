using Network.Messages;

/// <summary>
/// The guild battle's score overlay: the latest score update, and whether the time is up.
/// </summary>
public class GuildPVPShowPanel : UIScene
{
    public GS2U_GuildBattlePoint points;
    public bool timeUp;

    public void HandleFirstResult(GS2U_GuildBattlePoint msg)
    {
        timeUp = false;
        points = msg;
    }

    public void RealTimeGuildPVPResult(GS2U_GuildBattlePoint msg)
    {
        points = msg;
    }

    public void NoTimeLeft()
    {
        timeUp = true;
    }
}
