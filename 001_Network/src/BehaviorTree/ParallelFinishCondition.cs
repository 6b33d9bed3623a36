namespace BehaviorTree
{
    /// <summary>
    /// A parallel node finishes when any child finishes (Or) or when all have (And).
    /// </summary>
    public enum ParallelFinishCondition
    {
        Or,
        And,
    }
}
