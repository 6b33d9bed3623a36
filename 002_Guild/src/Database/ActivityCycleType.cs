namespace Database
{
    /// <summary>
    /// How an activity repeats (the activity table's cycletype).
    /// </summary>
    public enum ActivityCycleType
    {
        None = 0,
        Periodic = 1,
        Weak = 2,
        Month = 3,
        UnlimitedTime = 4,
        End = 5,
    }
}
