namespace BehaviorTree
{
    /// <summary>
    /// Where a terminal node stands: about to enter, executing, or about to exit.
    /// </summary>
    public enum TerminalNodeStatus
    {
        Ready,
        Running,
        Finish,
    }
}
