/*
 * Tests of the cross-server arena screens: team preparation, the waiting countdown, the match and
 * its result, the rankings, and the hall of fame. Each test feeds GS2U_ and other server messages
 * into the game through the shared GameFixture. Before an action it takes Count of the client's
 * "recv U2GS_..." lines, then checks the new request against that count and reads labels and shown
 * states off panel paths. The constructor closes every panel. Dispose clears the team, removes
 * 10001 from the arena team and enters map 6030, so the next test finds no team.
 */
using System;
using System.Linq;
using Common;
using UnityEngine;
using Xunit;

namespace Game.Tests.Arena
{
    [Collection("Game")]
    public class CrossServerArenaTests : IDisposable
    {
        /// <summary>
        /// The collection fixture is handed to each test class in the "Game" collection, so game
        /// state carries over from one test to the next unless it is reset here.
        /// </summary>
        readonly GameFixture m_game;

        public CrossServerArenaTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        public void Dispose()
        {
            // Panels are closed only after these messages, so any panel or message box they open
            // is closed as well.
            m_game.Send("GS2U_TeamInfo", "{\"m_leaderID\": 0, \"m_members\": []}");
            m_game.Send("DeleteArenaTeamMember", "{\"m_id\": 10001, \"m_isMyself\": true}");
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 6030}");
            m_game.CloseAllPanels();
        }

        /// <summary>
        /// Builds one arena member's JSON with m_code equal to the id. The force is id % 1000 with
        /// a literal 0 appended: 778 gives "7780", which the test reads from Grid/778/Force, and
        /// 10001 gives "10".
        /// </summary>
        static string Member(int id, string name, bool leader, bool ready)
        {
            return "{\"m_id\": " + id + ", \"m_code\": " + id + ", \"m_name\": \"" + name + "\", \"m_isLeader\": " + (leader ? "true" : "false") +
                ", \"m_level\": 30, \"m_career\": 1, \"m_force\": " + (id % 1000) + "0, \"m_arenaVal\": 1200, \"m_isPrepare\": " + (ready ? "true" : "false") + "}";
        }

        [Fact]
        public void TheLeaderBringsThePartyIntoTheArenaTeamWhichStartsWhenAllAreReadyAndLeavesOnRemoval()
        {
            // A party of three led by 10001, the id these tests use for the player.
            m_game.Send("GS2U_TeamInfo", "{\"m_leaderID\": 10001, \"m_members\": [{\"m_playerID\": 10001, \"m_name\": \"Arin\"}, {\"m_playerID\": 777, \"m_name\": \"Cora\"}, {\"m_playerID\": 778, \"m_name\": \"Dax\"}]}");
            // Both counts are taken before the panel opens, so the checks below see only the
            // requests that opening it causes.
            int ready = m_game.Count("recv U2GS_ReadyArena"), added = m_game.Count("recv U2GS_AddArenaTeamMember ");
            ArenaPreparePanel panel = ArenaPreparePanel.Open();
            m_game.Received("U2GS_ReadyArena", ready);
            // The add requests are not all out by the time Open returns, so frames run until there
            // are two more. That is one each for 777 and 778, and the later one names 778.
            Assert.True(m_game.RunUntil(() => m_game.Count("recv U2GS_AddArenaTeamMember ") == added + 2));
            Assert.Equal("{\"m_id\":778}", m_game.LastReceived("U2GS_AddArenaTeamMember"));
            // Each member gets a row named by its id under Grid.
            Assert.Equal("Arin", GameFixture.Label(panel, "Grid/10001/Name"));

            // 778 is not yet ready, so its Prepare mark and the start button stay hidden.
            m_game.Send("GS2U_UpdateArenaTeamMember", "{\"m_teamMemberInfos\": [" + Member(10001, "Arin", true, true) + ", " + Member(777, "Cora", false, true) + ", " + Member(778, "Dax", false, false) + "]}");
            Assert.Equal("7780", GameFixture.Label(panel, "Grid/778/Force"));
            Assert.False(GameFixture.Shown(panel, "Grid/778/Prepare"));
            Assert.False(GameFixture.Shown(panel, "ButtonStart"));
            // A single member's ready flag updates just that row's Prepare mark.
            m_game.Send("ArenaTeamMemberPrepare", "{\"m_id\": 778, \"m_isPrepare\": true}");
            Assert.True(GameFixture.Shown(panel, "Grid/778/Prepare"));
            int started = m_game.Count("recv U2GS_StartArena");
            GameFixture.Click(panel, "ButtonStart");
            m_game.Received("U2GS_StartArena", started);

            // While matching, the Matching mark shows and the start button is hidden again.
            m_game.Send("CrosArenaMatch", "{\"m_isMatch\": true}");
            Assert.True(GameFixture.Shown(panel, "Matching"));
            Assert.False(GameFixture.Shown(panel, "ButtonStart"));
            m_game.Send("DeleteArenaTeamMember", "{\"m_id\": 778, \"m_isMyself\": true}");
            Assert.Null(panel.transform.Find("Grid/778"));
            // With m_isMyself false, removing 10001 shows the removal message and closes the
            // prepare panel.
            m_game.Send("DeleteArenaTeamMember", "{\"m_id\": 10001, \"m_isMyself\": false}");
            Assert.Equal("You were removed from the arena team.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            Assert.Null(UIManager.Instance.FindUISceneByType<ArenaPreparePanel>());
        }

        [Fact]
        public void TheWaitCountsDownTheMatchCountsItsDeadAndTheResultListsTheFightersThenLeavesWhenItsTimeIsUp()
        {
            // A 5-second wait: half a second in, the label already reads 4, and after 5.5 s in all
            // the panel is hidden.
            ArenaWaitingPanel wait = ArenaWaitingPanel.Open(5, true);
            m_game.Wait(0.5f);
            Assert.Equal("4", GameFixture.Label(wait, "Time"));
            m_game.Wait(5);
            Assert.False(wait.gameObject.activeSelf);

            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 7100}");
            m_game.Send("GS2U_ArenaRoleList", "{}");
            // The same death sent twice counts once, so Dead reads 1.
            m_game.Send("GS2U_ArenaRoleDead", "{\"m_id\": 901}");
            m_game.Send("GS2U_ArenaRoleDead", "{\"m_id\": 901}");
            Assert.Equal("1", GameFixture.Label(GameFixture.Panel<ArenaInfoPanel>(), "Dead"));
            // m_res 1 reads as "Victory". Each fighter gets a row, and its columns 0 to 5 hold the
            // name, server, kills, force, damage and arena value.
            m_game.Send("GS2U_ArenaBattleList", "{\"m_res\": 1, \"m_bList\": [{\"m_id\": 10001, \"m_camp\": 1, \"m_name\": \"Arin\", \"m_servername\": \"S1\", \"m_killnum\": 2, \"m_force\": 5000, \"m_hurt\": 800, \"m_arenaVal\": 1210}, " +
                "{\"m_id\": 901, \"m_camp\": 2, \"m_name\": \"Eve\", \"m_servername\": \"S2\", \"m_killnum\": 1, \"m_force\": 4000, \"m_hurt\": 600, \"m_arenaVal\": 1190}]}");
            ArenaResultPanel panel = GameFixture.Panel<ArenaResultPanel>();
            Assert.Equal("Victory", GameFixture.Label(panel, "Anchor/Info/Value"));
            Transform grid = panel.transform.Find("Anchor/Rank/List/Grid");
            Assert.Equal(2, grid.childCount);
            Assert.Equal(new[] { "Eve", "S2", "1", "4000", "600", "1190" }, Enumerable.Range(0, 6).Select(i => grid.GetChild(1).Find(i.ToString()).GetComponent<UILabel>().text));
            // The first row is tinted green and the second red, and the rows are 60 apart
            // downwards.
            Assert.Equal(new[] { Color.green, Color.red }, new[] { 0, 1 }.Select(i => grid.GetChild(i).GetComponent<UISprite>().color));
            Assert.Equal(-60, grid.GetChild(1).localPosition.y);
            Assert.StartsWith("Leave (29", GameFixture.Label(panel, "Anchor/Button/Label"));

            int left = m_game.Count("recv U2GS_LeaveCopyMap");
            // 290 s in, no leave request has gone out. After 10 s more, 300 s in all, one has, and
            // the result panel is hidden.
            m_game.Wait(290, 1);
            Assert.Equal(left, m_game.Count("recv U2GS_LeaveCopyMap"));
            m_game.Wait(10, 1);
            m_game.Received("U2GS_LeaveCopyMap", left);
            Assert.False(panel.gameObject.activeSelf);
        }

        [Fact]
        public void EachRankingTabAsksForItsBoardAndAWorshipRefreshesTheHallOfFameASecondLater()
        {
            // Rankings are asked for at most once in 10 s, so waiting 10.5 s first lets any
            // request from an earlier test run out.
            m_game.Wait(10.5f);
            int asked = m_game.Count("recv U2GS_RequestCrosArenaRanks ");
            ArenaRankPanel.OpenCrossArenaRankPanel();
            // The current board asks with m_type 0, and the all-time tab with m_type 1.
            Assert.Equal("{\"m_type\":0}", m_game.Received("U2GS_RequestCrosArenaRanks", asked));
            m_game.Send("GS2U_CrosArenaBattleRanks", "{\"m_ranks\": [{\"m_rankID\": 1, \"m_name\": \"Eve\", \"m_servername\": \"S2\", \"m_career\": 1, \"m_roleID\": 901, \"m_force\": 4000, \"m_arenaVal\": 1500, \"m_win\": 9, \"m_fail\": 1}]}");
            ArenaRankPanel panel = GameFixture.Panel<ArenaRankPanel>();
            Transform row = panel.transform.Find("Anchor/Content/CurArenaRank/List/Grid").GetChild(0);
            // Columns 0, 1 and 4 hold the rank, the name and the arena value followed by
            // wins/losses, so 1500 with 9 wins and 1 loss reads "1500 (9/1)".
            Assert.Equal(new[] { "1", "Eve", "1500 (9/1)" }, new[] { "0", "1", "4" }.Select(c => row.Find(c).GetComponent<UILabel>().text));

            GameFixture.Click(panel, "Anchor/SwitchButton/HistoryArenaRank");
            Assert.Equal("{\"m_type\":1}", m_game.Received("U2GS_RequestCrosArenaRanks", asked + 1));
            m_game.Send("GS2U_CrosArenaBattleHighRanks", "{\"m_ranks\": [{\"m_career\": 1, \"m_roleID\": 902, \"m_name\": \"Finn\", \"m_servername\": \"S3\", \"m_force\": 6000, \"m_arenaVal\": 2100, \"m_win\": 30, \"m_fail\": 4, \"m_time\": 1797000000}]}");
            row = panel.transform.Find("Anchor/Content/HistoryArenaRank/List/Grid").GetChild(0);
            // The all-time entry carries no m_rankID, yet its row shows rank 1.
            Assert.Equal(new[] { "1", "Finn", "2100 (30/4)" }, new[] { "0", "1", "4" }.Select(c => row.Find(c).GetComponent<UILabel>().text));

            int fumo = m_game.Count("recv U2GS_RequestCrosAttachRanks");
            GameFixture.Click(panel, "Anchor/SwitchButton/FumoRank");
            m_game.Received("U2GS_RequestCrosAttachRanks", fumo);
            // The entry for 10001, the player, sets "My rank" from its m_rankID of 4.
            m_game.Send("GS2U_CrosAttachBattleRecords", "{\"m_ranks\": [{\"m_rankID\": 4, \"m_roleID\": 10001, \"m_name\": \"Arin\", \"m_servername\": \"S1\", \"m_career\": 1, \"m_record\": 95}]}");
            Assert.Equal("My rank: 4", GameFixture.Label(panel, "Anchor/Content/FumoRank/Info/Value"));

            // The hall of fame.
            ArenaPanel arena = ArenaPanel.Open();
            int lists = m_game.Count("recv U2GS_RequestKingList");
            GameFixture.Click(arena, "KingList");
            m_game.Received("U2GS_RequestKingList", lists);
            // The king with arena rank 2 fills the second card. The first card has no king in the
            // list, so its worship button stays hidden.
            m_game.Send("GS2U_ArenaKingList", "{\"m_kings\": [{\"m_playerCommonBaseInfo\": {\"m_playerID\": 901, \"m_name\": \"Eve\", \"m_career\": 1, \"m_level\": 55}, \"m_playerArenaStatus\": {\"m_arenaRank\": 2}}]}");
            Assert.Equal("Eve Lv.55", GameFixture.Label(arena, "KingWorship/Card3D_Component2/Name"));
            Assert.Equal("Rank 2", GameFixture.Label(arena, "KingWorship/Card3D_Component2/Honour"));
            Assert.False(GameFixture.Shown(arena, "KingWorship/Card3D_Component1/WorshipBtn"));

            int worships = m_game.Count("recv U2GS_WorshipTarget");
            lists = m_game.Count("recv U2GS_RequestKingList");
            GameFixture.Click(arena, "KingWorship/Card3D_Component2/WorshipBtn");
            // After a worship, the king list is asked for again a second later.
            Assert.Equal("{\"m_roleID\":901}", m_game.Received("U2GS_WorshipTarget", worships));
            // (No frames run while the server's log is read, so no game time goes by.)
            m_game.Wait(0.4f);
            // The 200 ms of real time must not bring the refresh forward. Only 1.1 s of game time,
            // past the second, does.
            System.Threading.Thread.Sleep(200);
            Assert.Equal(lists, m_game.Count("recv U2GS_RequestKingList"));
            m_game.Wait(0.7f);
            m_game.Received("U2GS_RequestKingList", lists);
        }

        [Fact]
        public void EachRankingIsAskedForAtMostOnceIn10Seconds()
        {
            m_game.Wait(10.5f);
            // This ranking message is enough to open the rank panel, which the test then fetches.
            m_game.Send("GS2U_CrosArenaBattleRanks", "{\"m_ranks\": []}");
            ArenaRankPanel panel = GameFixture.Panel<ArenaRankPanel>();
            int boards = m_game.Count("recv U2GS_RequestCrosArenaRanks "), fumo = m_game.Count("recv U2GS_RequestCrosAttachRanks");
            // The first round sends two board requests (current and all-time) and one demon-hunt
            // request.
            AskAll(panel);
            Assert.True(m_game.RunUntil(() => m_game.Count("recv U2GS_RequestCrosArenaRanks ") == boards + 2));
            m_game.Received("U2GS_RequestCrosAttachRanks", fumo);

            // Within the 10 s the current board says so; the tabs do nothing.
            foreach (float wait in new[] { 0f, 7f })
            {
                // The waits add up: 0 s and then 7 s after the first round, both still inside the
                // 10 s.
                m_game.Wait(wait);
                AskAll(panel);
                Assert.Equal("Too frequent. Please try again later.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
                m_game.Pump();
                Assert.Equal(boards + 2, m_game.Count("recv U2GS_RequestCrosArenaRanks "));
                Assert.Equal(fumo + 1, m_game.Count("recv U2GS_RequestCrosAttachRanks"));
            }

            // This brings the total to 0 + 7 + 3 = 10 s after the first round, so all three
            // requests go out again.
            m_game.Wait(3);
            AskAll(panel);
            Assert.True(m_game.RunUntil(() => m_game.Count("recv U2GS_RequestCrosArenaRanks ") == boards + 4));
            m_game.Received("U2GS_RequestCrosAttachRanks", fumo + 1);
        }

        /// <summary>Asks for the current board, then clicks the demon hunt's and the all-time best tabs.</summary>
        static void AskAll(ArenaRankPanel panel)
        {
            ArenaRankPanel.OpenCrossArenaRankPanel();
            GameFixture.Click(panel, "Anchor/SwitchButton/FumoRank");
            GameFixture.Click(panel, "Anchor/SwitchButton/HistoryArenaRank");
        }
    }
}
