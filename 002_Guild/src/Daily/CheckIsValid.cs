namespace Daily
{
    /// <summary>Whether a daily activity can be done now.</summary>
    public delegate bool CheckIsValid(DailyType type);
}
