using System.Linq;
using Common;
using Daily;
using NewMission;
using UnityEngine;
using Xunit;

namespace Game.Tests.Daily
{
    [Collection("Game")]
    public class DailyTests
    {
        readonly GameFixture m_game;

        public DailyTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        /// <summary>The server's switches of the dailies (server data 52299, one bit each).</summary>
        void Switches(params int[] bits)
        {
            m_game.Send("GS2U_ServerData", "{\"m_data\": [{\"m_id\": 52299, \"m_value\": " + bits.Sum(b => 1 << b) + "}]}");
        }

        /// <summary>Daily counts, each {type, id, value}.</summary>
        void Counts(params int[][] counts)
        {
            m_game.Send("GS2U_SendPlayerDailyCountList", "{\"m_playerDailyCountList\": [" + string.Join(", ",
                counts.Select(c => "{\"m_dailyType\": " + c[0] + ", \"m_dailyID\": " + c[1] + ", \"m_dailyValue\": " + c[2] + "}")) + "]}");
        }

        DailyPanel OpenDailies()
        {
            m_game.CloseAllPanels();
            MainPanel main = SinglePanelMgr.Instance.mainPanel;
            m_game.Wait(0.1f);
            GameFixture.Click(main, "TopRight/ActivityOffset/MenuTwo/9");
            m_game.Wait(0.1f);
            return GameFixture.Panel<DailyPanel>();
        }

        static string[] Startable(DailyPanel panel)
        {
            Transform grid = panel.transform.Find("Dailies/Grid");
            return Enumerable.Range(1, grid.childCount - 1).Select(i => grid.GetChild(i))
                .Where(r => r.Find("Start").gameObject.activeSelf).Select(r => r.name).ToArray();
        }

        [Fact]
        public void TheListShowsStartOnTheDailiesOpenNow()
        {
            // The rift (3), the sky city (10) and the world war (14) are switched on by the server.
            Switches(16, 22, 26);
            m_game.Send("GS2U_BossBattleState", "{\"m_mapID\": 5001, \"m_flag\": 1}");
            m_game.Send("GS2U_ActivityState", "{\"m_activityID\": 1, \"m_mapID\": 6000, \"m_phase\": 2}");
            Counts(new[] { 1, 5001, 1 }, new[] { 19, 3001, 0 });
            // Tuesday 20:30: the sky city (weekdays 19:30 to 21:30) and the guild grab (24, Tuesday
            // 20:00 for an hour) are open, the battlefield (8, 21:00) not yet; 12 needs level 40
            // and 5 a mission.
            Assert.Equal(new[] { "1", "3", "10", "24", "34" }, Startable(OpenDailies()));

            // Daily 1's second try is done and the world war reaches its fight; the sky city's
            // chest is taken.
            Counts(new[] { 1, 5001, 2 }, new[] { 19, 3001, 1 });
            m_game.Send("GS2U_ActivityState", "{\"m_activityID\": 1, \"m_mapID\": 6000, \"m_phase\": 5}");
            Assert.Equal(new[] { "3", "14", "24", "34" }, Startable(OpenDailies()));
        }

        [Fact]
        public void EachDailyIsEnteredByTheMessageOfItsTypeAndTheKeepersTalkOpensRiftAndBoss()
        {
            Switches();
            Counts(new[] { 1, 5001, 0 }, new[] { 1, 5600, 1 }, new[] { 6, 1, 3 });
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 6030}");
            // The list's Start enters each daily its own way: the artifact contest asks first,
            // telling its key and the entries left.
            GameFixture.Click(OpenDailies(), "Dailies/Grid/34/Start");
            MessageBox box = GameFixture.Panel<MessageBox>();
            Assert.Equal("Entering uses Artifact Key. Entries left: 2/3. Enter now?", GameFixture.Label(box, "Text"));
            int before = m_game.Count("recv U2GS_EnterBigGodWeaponCopyMap ");
            GameFixture.Click(box, "ButtonOk");
            Assert.Equal("{\"m_mapID\":5600}", m_game.Received("U2GS_EnterBigGodWeaponCopyMap", before));
            m_game.Wait(0.1f);
            Assert.Null(UIManager.Instance.FindUISceneByType<DailyPanel>());

            before = m_game.Count("recv U2GS_RequestInActivity ");
            DailyManager.Instance.OnPanelButtonClick(DailyType.Daily_14);
            Assert.Equal("{\"m_activityID\":1,\"m_mapID\":6000}", m_game.Received("U2GS_RequestInActivity", before));

            // The rift is found at its keeper, on another map.
            DailyManager.Instance.OnPanelButtonClick(DailyType.Daily_3);
            var steps = PelnoTra.LPersistentData.backboard.QueSubGole;
            Assert.Equal(1u, ((FlyToTreasureMapGole)steps[0]).mapId);
            Assert.Equal(new Vector3(40, 0, 60), ((MoveToPoistionGole)steps[1]).position);
            Assert.Equal(101, ((TargetNpc)steps[2]).npcId);

            m_game.Reply("on U2GS_RequestRiftNpcInfo send GS2U_RequestRiftNpcInfo {}");
            before = m_game.Count("recv U2GS_RequestRiftNpcInfo ");
            global::Game.Sig.npc.emit_NPCTalk(900, 101);
            Assert.Equal("{\"m_npcCode\":900}", m_game.Received("U2GS_RequestRiftNpcInfo", before));
            Assert.True(m_game.RunUntil(() => UIManager.Instance.FindUISceneByType<RiftPanel>() != null));
            Assert.Equal("3", GameFixture.Label(GameFixture.Panel<RiftPanel>(), "Count"));

            // The boss battle's keeper lets in only while the battle is open.
            m_game.Send("GS2U_BossBattleState", "{\"m_mapID\": 5001, \"m_flag\": 1}");
            global::Game.Sig.npc.emit_NPCTalk(901, 102);
            Assert.Equal("The boss battle is not open now.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            m_game.Send("GS2U_BossBattleState", "{\"m_mapID\": 5001, \"m_flag\": 0}");
            before = m_game.Count("recv U2GS_EnterBossBattle");
            global::Game.Sig.npc.emit_NPCTalk(901, 102);
            m_game.Received("U2GS_EnterBossBattle", before);
        }

        static bool IsOpen<T>() where T : UIScene
        {
            return UIManager.Instance.FindUISceneByType<T>() != null;
        }

        [Fact]
        public void TheServersUpdatesReachTheirPanelsAndLeavingAMapClosesItsOverlays()
        {
            Switches();
            MainPanel main = SinglePanelMgr.Instance.mainPanel;
            m_game.Wait(0.1f);
            // The open boss battle lights the daily button's tip (its entry glows).
            m_game.Send("GS2U_BossBattleState", "{\"m_mapID\": 5001, \"m_flag\": 0}");
            Assert.True(main.transform.Find("Left/btnActivityTips").gameObject.activeSelf);
            m_game.Send("GS2U_BossBattleState", "{\"m_mapID\": 5001, \"m_flag\": 1}");
            Assert.False(main.transform.Find("Left/btnActivityTips").gameObject.activeSelf);

            // The quiz's rewards go to the chat once every question has its result.
            m_game.Send("GS2U_AnswerQuestion", "{\"m_startTime\": " + GameTime.GetCurTime + ", \"m_answerNum\": 0, \"m_questionList\": [{}, {}]}");
            int before = m_game.Count("recv U2GS_PlayerAnswerQuestion ");
            DailyManager.Instance.SendAnswer(7, 2);
            Assert.Equal("{\"m_questionID\":7,\"m_answers\":2}", m_game.Received("U2GS_PlayerAnswerQuestion", before));
            m_game.Send("GS2U_PlayerAnswerResult", "{}");
            m_game.Send("GS2U_PlayerAnswerResult", "{}");
            m_game.Send("GS2U_PlayerAnswerInfo", "{\"m_totalExp\": 500, \"m_totalCoin\": 200}");
            ChatPanel chat = UIManager.Instance.OpenScene<ChatPanel>("UI/Panel/ChatSystem/ChatPanel");
            Transform messages = chat.transform.Find("Messages");
            Assert.Equal("Quiz over. You got 500 EXP and 200 gold.", messages.GetChild(messages.childCount - 1).GetComponent<UILabel>().text);

            // The battlefield's panels, closed on leaving it.
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 4001}");
            m_game.Send("GS2U_KillPlayerNumber", "{\"m_sortNumber\": 4, \"m_killNumber\": 6}");
            Assert.Equal("6", GameFixture.Label(GameFixture.Panel<BattlePanel>(), "KillNumber"));
            m_game.Send("GS2U_KillRank", "{\"m_rank\": [{\"m_sortNumber\": 1, \"m_killNumber\": 9, \"m_playerName\": \"Bram\"}, {\"m_sortNumber\": 2, \"m_killNumber\": 7, \"m_playerName\": \"Arin\"}]}");
            Assert.Equal("2", GameFixture.Label(GameFixture.Panel<BattleRankPanel>(), "MyRank"));
            // The cross-server battle's stage shows the seconds left.
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 6016}");
            Assert.False(IsOpen<BattlePanel>() || IsOpen<BattleRankPanel>());
            m_game.Send("GS2U_HDBattleCD", "{\"m_time\": 60}");
            Assert.Contains(GameFixture.Label(GameFixture.Panel<CrossServerStagePanel>(), "RestTime"), new[] { "60", "59" });
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 1}");
            Assert.False(IsOpen<CrossServerStagePanel>());

            // The world war's ranking, a world boss's return on the daily list, the escort's end
            // and the lottery's draws.
            m_game.Send("GS2U_ActivityMapRankData", "{\"m_type\": 5, \"m_data\": []}");
            Assert.Equal("5", GameFixture.Label(GameFixture.Panel<KingWarWorldRankPanel>(), "Type"));
            m_game.Send("GS2U_InitWildBossInfo", "{\"m_infos\": [{\"m_mapID\": 5001, \"m_refreshTime\": 100}]}");
            DailyPanel dailies = OpenDailies();
            m_game.Send("GS2U_NoticeWildBossDead", "{\"m_info\": {\"m_mapID\": 5001, \"m_refreshTime\": 200}}");
            Assert.Equal("200", GameFixture.Label(dailies, "WildBoss/Grid/5001/RefreshTime"));
            m_game.Send("GS2U_EscortResult", "{}");
            Assert.True(IsOpen<EscortOverPanel>());
            Counts(new[] { 33, 3, 2 });
            m_game.Send("GS2U_LotteryMoney", "{}");
            Assert.Equal("2", GameFixture.Label(GameFixture.Panel<ForServantsPanel>(), "GoldFreeNumber"));
        }
}
}
