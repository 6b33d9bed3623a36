namespace BehaviorTree
{
    /// <summary>
    /// What a tick of a node gives. The error values are negative, as `result &lt; 0` tests.
    /// </summary>
    public enum RunningStatus
    {
        ERROR_Transition = -1,
        Finish = 0,
        Executing = 1,
    }
}
