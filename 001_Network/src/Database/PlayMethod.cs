namespace Database
{
    /// <summary>
    /// What opens a way of playing (the daily table's openconditions).
    /// </summary>
    public static class PlayMethod
    {
        /// <summary>The role's level reaches the parameter.</summary>
        public const int OPEN_CONDITION_PLAYER_LEVEL = 1;
        /// <summary>The mission of the parameter is accepted or done.</summary>
        public const int OPEN_CONDITION_PRE_MISSION = 2;
    }
}
