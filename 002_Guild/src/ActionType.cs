/// <summary>
/// The actions GameTime runs at a time of day, by what they do: the daily activities that open
/// (Add) and close (Del) at set times.
/// </summary>
public enum ActionType
{
    Daily8Add,
    Daily8Del,
    Daily10Add,
    Daily10Del,
    CrossServerBattleAdd,
    CrossServerBattleDel,
    CrossServerArenaAdd,
    CrossServerArenaDel,
    LoveTestPVEAdd,
    LoveTestPVEDel,
    CrossServerFumoAdd,
    CrossServerFumoDel,
}
