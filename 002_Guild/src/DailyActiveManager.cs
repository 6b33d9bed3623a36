/// <summary>
/// The daily activeness rewards (their panel is DailyActivePanel): no message of this client
/// carries them, so no reward is ever waiting to be taken.
/// </summary>
public class DailyActiveManager : Singleton<DailyActiveManager>
{
    /// <summary>Whether an earned reward has not been taken.</summary>
    public bool haveNoGetedReward;

    public void UninitializeData()
    {
        haveNoGetedReward = false;
    }
}
