/*
 * Drives the DailyManager singleton by sending server messages as JSON through the shared
 * GameFixture, and checks which dailies open and when they can be done. Helpers build each
 * message: switch bits, per-daily counts, role properties and the server time. Every test changes
 * shared state, so its finally block sends back the fixture's values (level 30, no switches, zero
 * counts, Tuesday2030) for the tests that follow.
 */
using System.Linq;
using Daily;
using Xunit;

namespace Game.Tests.Daily
{
    /// <summary>What opens a daily (DailyManager.IsDailyActive) and when it can be done (CheckValid).</summary>
    [Collection("Game")]
    public class DailyRuleTests
    {
        /// <summary>
        /// The number of seconds in an hour, since the server times here are counted in seconds.
        /// </summary>
        const ulong Hour = 3600;
        readonly GameFixture m_game;

        public DailyRuleTests(GameFixture game)
        {
            m_game = game;
        }

        /// <summary>
        /// Packs bit indices into one value: Switches(16, 20, 22) sends 65536 + 1048576 + 4194304 =
        /// 5308416, and Switches() sends 0, which turns every switch off.
        /// </summary>
        void Switches(params int[] bits)
        {
            m_game.Send("GS2U_ServerData", "{\"m_data\": [{\"m_id\": 52299, \"m_value\": " + bits.Sum(b => 1 << b) + "}]}");
        }

        /// <summary>
        /// Sends one count entry for a daily type and id; the finally blocks send 0 to reset it.
        /// </summary>
        void Count(int type, int id, int value)
        {
            m_game.Send("GS2U_SendPlayerDailyCountList", "{\"m_playerDailyCountList\": [{\"m_dailyType\": " + type + ", \"m_dailyID\": " + id + ", \"m_dailyValue\": " + value + "}]}");
        }

        void Role(int attribute, int value)
        {
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": " + attribute + ", \"m_value\": " + value + "}]}");
        }

        void At(ulong serverTime)
        {
            m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": " + serverTime + "}");
        }

        static bool Active(DailyType type)
        {
            return DailyManager.Instance.IsDailyActive((int)type);
        }

        static bool Valid(DailyType type)
        {
            return DailyManager.Instance.CheckValid(type);
        }

        [Fact]
        public void ADailyOpensByTheLevelOrAMissionAndThenByTheServersSwitch()
        {
            Switches();
            // One without a row is open.
            Assert.True(DailyManager.Instance.IsDailyActive(99));
            // Level 30: 8 opens at 30, 12 at 40; 5 waits for mission 20 (not a level).
            Assert.True(Active(DailyType.Daily_8));
            Assert.False(Active(DailyType.Daily_12));
            Assert.False(Active(DailyType.Daily_5));
            // The rift's switch opens it; the boss battle's closes it.
            Assert.False(Active(DailyType.Daily_3));
            Assert.True(Active(DailyType.Daily_2));
            // Bits 16, 20 and 22 are set together, and the asserts below show their combined
            // effect on dailies 3, 2 and 10.
            Switches(16, 20, 22);
            Assert.True(Active(DailyType.Daily_3));
            Assert.False(Active(DailyType.Daily_2));
            Assert.True(Active(DailyType.Daily_10));
            // The level is dropped inside try so that finally restores level 30 and clears the
            // switches even when an assert fails.
            try
            {
                // Below the level a switch opens nothing.
                Role(3, 29);
                Assert.False(Active(DailyType.Daily_8));
                Assert.False(Active(DailyType.Daily_10));
            }
            finally
            {
                Role(3, 30);
                Switches();
            }
        }

        [Fact]
        public void ADailyCanBeDoneFromItsLevelWhileTriesAreLeft()
        {
            Count(1, 5001, 1);
            Count(19, 3001, 0);
            Count(6, 1, 14);
            // A daily without a row is not valid, even though IsDailyActive(99) returned true in
            // the test above.
            Assert.False(Valid((DailyType)99));
            Assert.False(Valid(DailyType.Daily_12));
            Assert.True(Valid(DailyType.Daily_1));
            Assert.True(Valid(DailyType.Daily_10));
            Assert.True(Valid(DailyType.Daily_3));
            // The last try of each: daily 1's map, the sky city's chest and the rifts.
            Count(1, 5001, 2);
            Count(19, 3001, 1);
            Count(6, 1, 15);
            // The tests expect 2 uses of map 5001, 1 of chest 3001 and 15 of the rifts to leave no
            // tries.
            Assert.False(Valid(DailyType.Daily_1));
            Assert.False(Valid(DailyType.Daily_10));
            Assert.False(Valid(DailyType.Daily_3));
            try
            {
                // The game master's switch lets everything be done.
                Role(21, 1);
                Assert.True(Valid(DailyType.Daily_12));
                Assert.True(Valid(DailyType.Daily_1));
            }
            finally
            {
                Role(21, 0);
                Count(1, 5001, 0);
                Count(19, 3001, 0);
                Count(6, 1, 0);
            }
        }

        [Fact]
        public void TheTimedDailiesCanBeDoneOnlyInTheirHoursAndDays()
        {
            // This is Tuesday2030 less 20 h 30 min, so tuesday + 21 * Hour - 60 reads as 20:59 and
            // tuesday + 21 * Hour as 21:00 on that Tuesday.
            ulong tuesday = GameFixture.Tuesday2030 - 20 * Hour - 1800;
            Count(19, 3001, 0);
            try
            {
                // The battlefield from 21:00 to 22:00; the guild grab on Tuesdays from 20:00 for an hour.
                At(tuesday + 21 * Hour - 60);
                Assert.False(Valid(DailyType.Daily_8));
                Assert.True(Valid(DailyType.GuildGrab));
                At(tuesday + 21 * Hour);
                Assert.True(Valid(DailyType.Daily_8));
                Assert.False(Valid(DailyType.GuildGrab));
                Assert.False(Valid(DailyType.CrossServerBattle));
                At(tuesday + 22 * Hour);
                Assert.False(Valid(DailyType.Daily_8));
                // The sky city on weekdays until 21:30; the cross-server battle on Wednesdays (among
                // others) from 21:00 to 21:30.
                At(tuesday + 21 * Hour + 1800);
                Assert.False(Valid(DailyType.Daily_10));
                // Four days later at 20:30 is before 21:30 but not a weekday, so the sky city is
                // shut.
                At(tuesday + 4 * 24 * Hour + 20 * Hour + 1800);
                Assert.False(Valid(DailyType.Daily_10));
                // The next day, a Wednesday, at 21:00, which is when the cross-server battle
                // starts.
                At(tuesday + 24 * Hour + 21 * Hour);
                Assert.True(Valid(DailyType.CrossServerBattle));

                // The quiz: 300 s to get ready, then 300 s of questions.
                At(GameFixture.Tuesday2030);
                Assert.True(Valid(DailyType.Daily_10));
                // A quiz started 0 s or 550 s ago still lies inside the 600 s of getting ready
                // plus questions.
                foreach (ulong ago in new ulong[] { 0, 550 })
                {
                    Question(GameFixture.Tuesday2030 - ago);
                    Assert.True(Valid(DailyType.QuastionAndAnswer));
                }
                // A quiz started 610 s ago is past the 600 s window.
                Question(GameFixture.Tuesday2030 - 610);
                Assert.False(Valid(DailyType.QuastionAndAnswer));
            }
            finally
            {
                // The time goes back to the fixture's value for the tests that follow.
                At(GameFixture.Tuesday2030);
            }
        }

        /// <summary>
        /// Sends a quiz with one empty question and the given start time; only the start time
        /// changes between calls.
        /// </summary>
        void Question(ulong startTime)
        {
            m_game.Send("GS2U_AnswerQuestion", "{\"m_startTime\": " + startTime + ", \"m_answerNum\": 0, \"m_questionList\": [{}]}");
        }
    }
}
