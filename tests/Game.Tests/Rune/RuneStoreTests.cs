/*
 * Feeds rune messages to the client through the shared game fixture and checks the RuneManager
 * singleton after each one. The first test covers the full list, the bag filter, embedding,
 * melting, deleting and another role's runes. The second covers the recommended pick and its
 * power. RuneJson builds every rune record the tests send, and the constructor empties the manager
 * so each test starts with no runes.
 */
using System.Linq;
using Rune;
using Xunit;

namespace Game.Tests.Rune
{
    /// <summary>
    /// Tests in the "Game" collection share one GameFixture, and xUnit runs them one at a time, so
    /// RuneManager state carries from test to test unless it is reset.
    /// </summary>
    [Collection("Game")]
    public class RuneStoreTests
    {
        /// <summary>A rune record as the server sends it: uid, position (0 the bag, 1 the role, else a pet), rune id and one base property.</summary>
        public static string RuneJson(ulong uid, uint pos, uint runeId, int prop = 1, float value = 50, byte level = 1, uint exp = 0)
        {
            // Concatenates the fields into one JSON object with a single base property of calc
            // type 0; for example, RuneJson(3, 1, 1001) gives uid 3 on the role, rune 1001, level
            // 1, exp 0 and property 1 with value 50.
            return "{\"m_runeUID\": " + uid + ", \"m_pos\": " + pos + ", \"m_runeID\": " + runeId + ", \"m_level\": " + level + ", \"m_exp\": " + exp + ", " +
                "\"m_baseProps\": [{\"m_prop\": " + prop + ", \"m_calcType\": 0, \"m_value\": " + value + "}]}";
        }

        readonly GameFixture m_game;

        public RuneStoreTests(GameFixture game)
        {
            m_game = game;
            RuneManager.Instance.UninitializeData();
        }

        [Fact]
        public void TheStoreFollowsTheServersRuneMessages()
        {
            m_game.Send("GS2U_RuneGrid", "{\"m_ownerID\": 0, \"m_cur\": 4, \"m_max\": 6}");
            m_game.Send("GS2U_RuneInfoList", "{\"m_runeList\": [" + RuneJson(1, 0, 1001) + ", " + RuneJson(2, 0, 1002) + ", " + RuneJson(3, 1, 1001) + "]}");
            RuneManager store = RuneManager.Instance;
            Assert.Equal(3, store.listRuneInfo.Count);
            // Only runes 1 and 2 sit at position 0, so the bag query returns two of the three.
            Assert.Equal(2, store.GetRuneInfoList(0, true).Count);

            m_game.Send("GS2U_RuneEmbedOnAck", "{\"m_targetID\": 1, \"m_runeList\": [" + RuneJson(2, 1, 1002) + "]}");
            Assert.Equal(1u, store.GetRuneInfo(2).m_pos);
            m_game.Send("GS2U_RuneEmbedOffAck", "{\"m_runeList\": [" + RuneJson(3, 0, 1001) + "]}");
            Assert.Equal(0u, store.GetRuneInfo(3).m_pos);

            // The melt ack carries the kept rune as updated (uid 1, now level 3) and the uids used
            // up by the melt, which leave the store.
            m_game.Send("GS2U_RuneMeltAck", "{\"m_runeInfo\": " + RuneJson(1, 0, 1001, 1, 80, 3) + ", \"m_runeUIDS\": [3]}");
            Assert.Equal(3, store.GetRuneInfo(1).m_level);
            Assert.Null(store.GetRuneInfo(3));

            m_game.Send("DeleteRunes", "{\"m_runeUIDS\": [2]}");
            Assert.Equal(new ulong[] { 1 }, store.listRuneInfo.Select(r => r.m_runeUID));

            // Another role's runes land in a list of their own, apart from the player's.
            m_game.Send("GS2U_RPRuneInfoList", "{\"m_targetRoleID\": 77, \"m_runeList\": [" + RuneJson(9, 1, 1003) + "]}");
            Assert.Equal(9ul, store.listRPRuneInfo[0].m_runeUID);
        }

        [Fact]
        public void TheRecommendedRunesAreTheStrongestOfEachSubtype()
        {
            m_game.Send("GS2U_RuneInfoList", "{\"m_runeList\": [" + RuneJson(11, 0, 1001, 1, 50) + ", " + RuneJson(12, 0, 1001, 1, 90) + ", " +
                RuneJson(13, 1, 1002, 2, 40) + ", " + RuneJson(14, 0, 1002, 2, 40) + ", " + RuneJson(15, 0, 1003, 3, 500) + "]}");
            // Only rune 12 is expected: it beats rune 11 (90 against 50) under the same rune id
            // and property.
            var picks = RuneManager.Instance.GetTJXQ(1);
            Assert.Equal(new ulong[] { 12 }, picks.Select(r => r.m_runeUID));
            Assert.Equal(27, RuneManager.Instance.GetRuneInfoPower(RuneManager.Instance.GetRuneInfo(12)));
        }
    }
}
