/*
 * Numbers the daily activities; each value is the id DailyInfo looks up in the daily table and the
 * name DailyPanel gives its row, so changing a value breaks both.
 */
namespace Daily
{
    /// <summary>
    /// The daily activities (the daily table's ids).
    /// </summary>
    public enum DailyType
    {
        Daily_1 = 1,
        Daily_2 = 2,
        Daily_3 = 3,
        Daily_4 = 4,
        Daily_5 = 5,
        Daily_6 = 6,
        Daily_7 = 7,
        Daily_8 = 8,
        Daily_9 = 9,
        Daily_10 = 10,
        Daily_11 = 11,
        Daily_12 = 12,
        /// <summary>
        /// Values skip 13, 16, 18 and 19; the numbers, not the order, are what is looked up.
        /// </summary>
        Daily_14 = 14,
        Daily_15 = 15,
        Daily_17 = 17,
        Daily_20 = 20,
        Daily_guildOne = 21,
        Daily_guildMore = 22,
        GuildBattle = 23,
        GuildGrab = 24,
        CrossServerArena = 25,
        GuildDinner = 26,
        DarkLand = 27,
        QuastionAndAnswer = 28,
        NewYearMission = 29,
        LoveTestPVE = 30,
        CrossServerBattle = 31,
        GuildDrink = 32,
        CrossServerPVE = 33,
        ArtifactMade = 34,
    }
}
