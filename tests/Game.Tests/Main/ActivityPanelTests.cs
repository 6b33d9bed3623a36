/*
 * Exercises the main panel's activity bar under the shared game fixture by sending server messages
 * and reading the UI back. The constructor closes panels, resets the team and enters map 1, so
 * each test starts from the same state. One test walks map by map through a dungeon, the guild
 * grab map, a boss map and the kings' field, checking which buttons show and what client messages
 * clicks send. The other checks how the MenuTwo grid is laid out when folded, unfolded and at a
 * lower level.
 */
using System.Linq;
using Common;
using UnityEngine;
using Xunit;

namespace Game.Tests.Main
{
    [Collection("Game")]
    public class ActivityPanelTests
    {
        /// <summary>
        /// Path prefix under the main panel; each bar lookup appends a child path to it.
        /// </summary>
        const string Bar = "TopRight/ActivityOffset/";
        readonly GameFixture m_game;

        public ActivityPanelTests(GameFixture game)
        {
            m_game = game;
            // The fixture is shared by the whole Game collection, so panels and team state left by
            // other tests are cleared before each test.
            m_game.CloseAllPanels();
            m_game.Send("GS2U_TeamInfo", "{\"m_leaderID\": 0}");
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 1}");
        }

        static string Message()
        {
            // Reads the Text label of the MessageBox panel; used right after clicks that are
            // expected to pop a message.
            return GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text");
        }

        static Vector3 At(MainPanel panel, int menu)
        {
            // MenuTwo children are named by their menu number, so the number picks the button
            // whose grid slot is checked.
            return panel.transform.Find(Bar + "MenuTwo/" + menu).localPosition;
        }

        /// <summary>Enters the map and lets the bar's half-second update run.</summary>
        void Enter(int mapId)
        {
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": " + mapId + "}");
            // One second is twice the half-second update, so the bar has refreshed at least once
            // before anything is asserted.
            m_game.Wait(1);
        }

        [Fact]
        public void TheBarsButtonsRingsLeaveSosRanksAndGuildCallWorkMapByMap()
        {
            // The recharge events are switched on and running.
            m_game.Send("GS2U_ServerData", "{\"m_data\": [{\"m_id\": 52300, \"m_value\": 16384}, {\"m_id\": 20003, \"m_value\": 1797800000}]}");
            MainPanel panel = SinglePanelMgr.Instance.mainPanel;
            // Collects the names of the active MenuOne children in child order; with the recharge
            // events on, only 14 and 15 may be active.
            Assert.Equal(new[] { "14", "15" }, Enumerable.Range(0, panel.transform.Find(Bar + "MenuOne").childCount)
                .Select(i => panel.transform.Find(Bar + "MenuOne").GetChild(i)).Where(b => b.gameObject.activeSelf).Select(b => b.name));
            Assert.Equal(new Vector3(-90, 0, 0), panel.transform.Find(Bar + "MenuOne/15").localPosition);
            Assert.Equal("Secret shop", GameFixture.Label(panel, Bar + "MenuOne/15/Name"));
            Assert.True(GameFixture.Shown(panel, Bar + "MenuOne/15/SkillRing"));
            Assert.True(GameFixture.Shown(panel, Bar + "MenuOne/14/Light"));
            Assert.True(GameFixture.Shown(panel, Bar + "MenuTwo/10/SkillRing"));
            // Button 9 has no SkillRing child at all, so Find returns null rather than an inactive
            // node.
            Assert.Null(panel.transform.Find(Bar + "MenuTwo/9/SkillRing"));
            GameFixture.Click(panel, Bar + "MenuTwo/10");
            // global:: resolves WelfarePanel from the root namespace, past any Welfare name inside
            // Game.Tests.
            Assert.NotNull(UIManager.Instance.FindUISceneByType<global::Welfare.WelfarePanel>());

            // In a dungeon, with a team: its name, leave and the call for help; the top row goes.
            m_game.Send("GS2U_TeamInfo", "{\"m_leaderID\": 10001, \"m_members\": [{\"m_playerID\": 10001, \"m_name\": \"Arin\"}, {\"m_playerID\": 10002, \"m_name\": \"Bram\"}]}");
            // The team is sent first, so the dungeon is entered with a team and the Help button
            // can show.
            Enter(6050);
            Assert.Equal("Spider Cave", GameFixture.Label(panel, Bar + "MapName/BackPanel/Name"));
            // In a dungeon the whole top row is hidden, not just its buttons.
            Assert.False(GameFixture.Shown(panel, Bar + "MenuOne"));
            Assert.Equal("Leave dungeon", GameFixture.Label(panel, Bar + "LeaveCopyMap/Label"));
            Assert.True(GameFixture.Shown(panel, Bar + "LeaveCopyMap"));
            Assert.True(GameFixture.Shown(panel, Bar + "Help"));
            // The count read before the click is passed to Received to pick out the message this
            // click sends, not an earlier one.
            int sos = m_game.Count("recv U2GS_EnterCopyMapWithSos");
            GameFixture.Click(panel, Bar + "Help");
            Assert.Equal("{\"m_copyMapID\":6050,\"m_isAutoSendSOS\":true}", m_game.Received("U2GS_EnterCopyMapWithSos", sos));
            m_game.Wait(1);
            // One second into the cooldown the label holds a number of seconds; 15 to 19.5 allows
            // for timing and rules out the plain button text.
            Assert.InRange(float.Parse(GameFixture.Label(panel, Bar + "Help/Label")), 15, 19.5f);
            GameFixture.Click(panel, Bar + "Help");
            Assert.Equal("Please wait before asking for help again.", Message());
            m_game.Wait(19.5f);
            // 1 + 19.5 seconds after the first call the cooldown is over and the label is back to
            // its text.
            Assert.Equal("Ask for help", GameFixture.Label(panel, Bar + "Help/Label"));
            GameFixture.Click(panel, Bar + "Help");
            // Index sos + 1 means the click refused during the cooldown sent nothing: the second
            // SOS is the next message after the first.
            m_game.Received("U2GS_EnterCopyMapWithSos", sos + 1);

            int left = m_game.Count("recv U2GS_LeaveCopyMap");
            GameFixture.Click(panel, Bar + "LeaveCopyMap");
            Assert.Equal("Leave the dungeon?", Message());
            // Leaving only goes to the server after the confirm's OK.
            GameFixture.Click(GameFixture.Panel<MessageBox>(), "ButtonOk");
            m_game.Received("U2GS_LeaveCopyMap", left);

            // On the guild's grab map its leaders call the guild monster, after a confirm that tells the calls left.
            m_game.Reply("on guild_monster_info send guild_monster_info {\"m_monsterID\": 5, \"m_maxCallNumber\": 3, \"m_lastCallNumber\": 2}");
            Enter(6030);
            Assert.False(GameFixture.Shown(panel, Bar + "Help"));
            // On the grab map, Help gives way to the guild monster call.
            Assert.True(GameFixture.Shown(panel, Bar + "GuildMonsterCall"));
            Assert.Equal("Leave map", GameFixture.Label(panel, Bar + "LeaveCopyMap/Label"));
            int calls = m_game.Count("recv U2GS_callGuildMonster");
            GameFixture.Click(panel, Bar + "GuildMonsterCall");
            // RunUntil polls because the confirm comes only after the info round trip; its text
            // must show the 2 calls left from the canned reply, not the maximum of 3.
            Assert.True(m_game.RunUntil(() => UIManager.Instance.FindUISceneByType<MessageBox>() != null && Message() == "Call the guild monster? Calls left: 2"));
            GameFixture.Click(GameFixture.Panel<MessageBox>(), "ButtonOk");
            m_game.Received("U2GS_callGuildMonster", calls);

            // The boss attack's rank while the boss fights, and the kings' field's rank.
            Enter(6060);
            m_game.Send("GS2U_BossBattleState", "{\"m_mapID\": 6060, \"m_flag\": 0}");
            // The half-second wait lets the bar apply the boss state before the rank button is
            // checked.
            m_game.Wait(0.5f);
            Assert.False(GameFixture.Shown(panel, Bar + "GuildMonsterCall"));
            Assert.True(GameFixture.Shown(panel, "Left/BossBattleRank"));
            GameFixture.Click(panel, "Left/BossBattleRank");
            Assert.NotNull(UIManager.Instance.FindUISceneByType<BossBattleRankPanel>());
            Enter(6000);
            Assert.False(GameFixture.Shown(panel, "Left/BossBattleRank"));
            // The kings' field swaps the boss rank button for its own rank button.
            Assert.True(GameFixture.Shown(panel, "Left/KingWarWorldRank"));
            int ranks = m_game.Count("recv U2GS_RequestActivityMapRank");
            GameFixture.Click(panel, "Left/KingWarWorldRank");
            // The rank request for this map carries m_type 5.
            Assert.Equal("{\"m_type\":5}", m_game.Received("U2GS_RequestActivityMapRank", ranks));
            // Back on map 1 both rank buttons and the leave button are gone, which leaves the bar
            // as the constructor set it.
            Enter(1);
            Assert.False(GameFixture.Shown(panel, "Left/KingWarWorldRank"));
            Assert.False(GameFixture.Shown(panel, Bar + "LeaveCopyMap"));
        }

        [Fact]
        public void TheGridParksItsFoldedButtonsAndWrapsInRowsOfNine()
        {
            MainPanel panel = SinglePanelMgr.Instance.mainPanel;
            // The up/down button's position and z rotation show the grid's folded or unfolded
            // state.
            Transform upDown = panel.transform.Find(Bar + "MenuTwo/UpDownBtn");
            // Folded: Achievements (effect 21) parked away, the nine others open at level 30 in one row by their order.
            Assert.Equal(new Vector3(1000, 0, 0), At(panel, 12));
            // Slots run leftward 75 apart from x 0: button 10 takes the second slot at -75 and
            // button 8 the ninth at -600.
            Assert.Equal(new Vector3(-75, 0, 0), At(panel, 10));
            Assert.Equal(new Vector3(-600, 0, 0), At(panel, 8));
            Assert.False(GameFixture.Shown(panel, Bar + "MenuTwo/4"));
            // The up/down button takes the tenth slot at -675; a 180-degree z turn marks the
            // folded state.
            Assert.Equal(new Vector3(-675, 0, 0), upDown.localPosition);
            Assert.Equal(new Vector3(0, 0, 180), upDown.localEulerAngles);
            // The share button sits 50 further left, at -725.
            Assert.Equal(new Vector3(-725, 0, 0), panel.transform.Find(Bar + "MenuTwo/FaceBook").localPosition);

            // Unfolded, Achievements takes its place and the tenth button starts a second row.
            GameFixture.Click(panel, Bar + "MenuTwo/UpDownBtn");
            // Unfolded, Achievements takes the third slot at -150, so 7 now ends the row at -600
            // and 8 wraps to x 0 in a second row 75 down.
            Assert.Equal(new Vector3(-150, 0, 0), At(panel, 12));
            Assert.Equal(new Vector3(-600, 0, 0), At(panel, 7));
            Assert.Equal(new Vector3(0, -75, 0), At(panel, 8));
            Assert.Equal(new Vector3(-675, 0, 0), upDown.localPosition);
            // The rotation drops to zero, and the share button is hidden while the grid is
            // unfolded.
            Assert.Equal(Vector3.zero, upDown.localEulerAngles);
            Assert.False(GameFixture.Shown(panel, Bar + "MenuTwo/FaceBook"));
            // Folding again puts the grid back in the state the next part expects.
            GameFixture.Click(panel, Bar + "MenuTwo/UpDownBtn");

            // At level 12 nothing is folded (Achievements opens at 15): no up/down button, and the share
            // button follows the eight buttons of one row.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 3, \"m_value\": 12}]}");
            // try/finally puts the level back to 30 even when an assert fails, since other tests
            // sharing the fixture assume it.
            try
            {
                Assert.False(GameFixture.Shown(panel, Bar + "MenuTwo/12"));
                Assert.False(GameFixture.Shown(panel, Bar + "MenuTwo/UpDownBtn"));
                // With Achievements gone there are eight buttons, so 8 is the eighth slot, at
                // -525.
                Assert.Equal(new Vector3(-525, 0, 0), At(panel, 8));
                // The share button takes the next slot, at -600, where the up/down button would
                // otherwise go.
                Assert.Equal(new Vector3(-600, 0, 0), panel.transform.Find(Bar + "MenuTwo/FaceBook").localPosition);
            }
            finally
            {
                m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 3, \"m_value\": 30}]}");
            }
        }
    }
}
