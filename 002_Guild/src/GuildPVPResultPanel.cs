using Network.Messages;

/// <summary>
/// The guild battle's final ranking.
/// </summary>
public class GuildPVPResultPanel : UIScene
{
    public GS2U_GuildBattleRank rank;

    public void LoadResult(GS2U_GuildBattleRank msg)
    {
        rank = msg;
    }
}
