namespace NewMission
{
    /// <summary>
    /// Plain stand-in for a step of the player's automatic moves (the world walks them): the
    /// blackboard's queue holds them in order.
    /// </summary>
    public abstract class SubGole
    {
    }
}
