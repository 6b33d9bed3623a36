namespace Daily
{
    /// <summary>
    /// The kinds of daily counters the server keeps (PlayerDailyCount.m_dailyType), by number.
    /// </summary>
    public enum TDailyCounter
    {
    }
}
