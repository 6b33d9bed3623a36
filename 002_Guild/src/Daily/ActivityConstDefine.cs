namespace Daily
{
    /// <summary>
    /// The phases an activity goes through, as GS2U_ActivityState's m_phase gives them.
    /// </summary>
    public static class ActivityConstDefine
    {
        public const byte phase2 = 2;
        public const byte phase5 = 5;
    }
}
