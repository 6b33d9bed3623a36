/*
 * Checks the guild expedition screens. OpenInfo adds a reply rule for the battle-info query, then
 * sends the global map list. The client asks about map 6030, which the fixture entered, the rule
 * answers with Battle, and GuildGrabInfoPanel is read. The tests cover the info panel's timed
 * refresh, its folding bar and position marks, accepting a mark, the world map's expedition
 * entries and the final result.
 */
using Common;
using Guild;
using PelnoTra;
using UnityEngine;
using Xunit;

namespace Game.Tests.Guild
{
    [Collection("Game")]
    public class GuildExpeditionTests
    {
        /// <summary>
        /// Own guild Wolves with 300 and the player's 40 points, four top guilds in score order,
        /// and point 1 held by Wolves.
        /// </summary>
        const string Battle = "{\"m_mapid\": 6030, \"m_selfScore\": 40, \"m_selfGuildBattleInfo\": {\"m_guildID\": 501, \"m_guildName\": \"Wolves\", \"m_guildScore\": 300}, " +
            "\"m_pointInfoList\": [{\"m_pointIndex\": 1, \"m_guildName\": \"Wolves\"}], \"m_topGuildInfoList\": [{\"m_guildName\": \"Bears\", \"m_guildScore\": 500}, " +
            "{\"m_guildName\": \"Wolves\", \"m_guildScore\": 300}, {\"m_guildName\": \"Owls\", \"m_guildScore\": 200}, {\"m_guildName\": \"Foxes\", \"m_guildScore\": 100}]}";

        readonly GameFixture m_game;

        public GuildExpeditionTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        GuildGrabInfoPanel OpenInfo()
        {
            // Added before the map list is sent, because that message makes the client send the
            // query at once.
            m_game.Reply("on U2GS_QueryExpeditionMapBattleInfo send GS2U_ExpeditionMapBattleInfoList " + Battle);
            int queries = m_game.Count("recv U2GS_QueryExpeditionMapBattleInfo");
            m_game.Send("GS2U_ExpeditionGlobalMapInfoList", "{\"m_leftSeconds\": 1800, \"m_mapInfoList\": [{\"m_mapid\": 6031, \"m_onlineNumber\": 12}, {\"m_mapid\": 6030, \"m_onlineNumber\": 30}]}");
            // 6031 comes first in the list, yet the query names 6030, the map the fixture entered.
            Assert.Equal("{\"m_mapid\":6030}", m_game.Received("U2GS_QueryExpeditionMapBattleInfo", queries));
            m_game.Pump();
            return GameFixture.Panel<GuildGrabInfoPanel>();
        }

        [Fact]
        public void TheInfoPanelShowsTheSelectedMapAndAsksAgainEveryFiveSeconds()
        {
            GuildGrabInfoPanel panel = OpenInfo();
            Assert.Equal("North Fort", GameFixture.Label(panel, "Anchor/AllInfo/Offset/List/0/Name"));
            Assert.Equal("12 online", GameFixture.Label(panel, "Anchor/AllInfo/Offset/List/1/Value"));
            Assert.True(panel.transform.Find("Anchor/AllInfo/Offset/List/0/Selected").gameObject.activeSelf);
            Assert.Equal("Wolves", GameFixture.Label(panel, "Anchor/CurInfo/Offset/Info/GrabBar/A/Value"));
            // Owls, third of the top guilds with 200, fills the C bar. SelfBar B holds the
            // player's own 40 points.
            Assert.Equal("Owls", GameFixture.Label(panel, "Anchor/CurInfo/Offset/Info/GuildBar/C"));
            Assert.Equal("200 points", GameFixture.Label(panel, "Anchor/CurInfo/Offset/Info/GuildBar/C/Value"));
            Assert.Equal("40 points", GameFixture.Label(panel, "Anchor/CurInfo/Offset/Info/SelfBar/B/Value"));

            int queries = m_game.Count("recv U2GS_QueryExpeditionMapBattleInfo");
            // More than 5 s of game time with no click, and the panel queries again by itself.
            m_game.Wait(5.2f);
            m_game.Received("U2GS_QueryExpeditionMapBattleInfo", queries);

            GameFixture.Click(panel, "Anchor/AllInfo/Offset/List/1");
            // The count is queries + 1 because the timed query above is already included. Clicking
            // row 1 switches the query to 6031.
            Assert.Equal("{\"m_mapid\":6031}", m_game.Received("U2GS_QueryExpeditionMapBattleInfo", queries + 1));
        }

        [Fact]
        public void AFoldedBarOpensAgainAfterTheConfiguredTime()
        {
            GuildGrabInfoPanel panel = OpenInfo();
            Transform bar = panel.transform.Find("Anchor/AllInfo/Offset");
            GameFixture.Click(panel, "Anchor/AllInfo/Offset/Button");
            // Folding moves the bar to x = -300. It is still there after 5 s and back at 0 after
            // 8.5 s, so the reopen time lies between the two.
            Assert.Equal(-300f, bar.localPosition.x);
            m_game.Wait(5);
            Assert.Equal(-300f, bar.localPosition.x);
            m_game.Wait(3.5f);
            Assert.Equal(0f, bar.localPosition.x);
        }

        [Fact]
        public void MarkingAPositionWaitsForItsCoolDown()
        {
            GuildGrabInfoPanel panel = OpenInfo();
            int marks = m_game.Count("recv U2GS_ExpeditionBroadcastPos");
            GameFixture.Click(panel, "Anchor/Point/2");
            Assert.Equal("{\"m_type\":2}", m_game.Received("U2GS_ExpeditionBroadcastPos", marks));

            GameFixture.Click(panel, "Anchor/Point/2");
            // A second click within the cool-down opens a MessageBox instead of sending.
            Assert.StartsWith("You can mark again in", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            m_game.Wait(5.1f);
            GameFixture.Click(panel, "Anchor/Point/2");
            m_game.Received("U2GS_ExpeditionBroadcastPos", marks + 1);
            m_game.Pump();
            // The count of marks + 2 shows that only the first and third clicks sent a mark.
            Assert.Equal(marks + 2, m_game.Count("recv U2GS_ExpeditionBroadcastPos"));
        }

        [Fact]
        public void AcceptingAMarkMovesThePlayerToItsBanner()
        {
            // Type 2 names banner B in the question. After OK, the local player's blackboard holds
            // a move target of (30, 0, 40).
            m_game.Send("GS2U_ExpeditionBroadcastPos", "{\"m_type\": 2, \"m_broadcasterName\": \"Bo\"}");
            MessageBox box = GameFixture.Panel<MessageBox>();
            Assert.Equal("Bo marks banner B. Go there?", GameFixture.Label(box, "Text"));
            GameFixture.Click(box, "ButtonOk");

            var blackboard = ((PlayerController)WorldState.activeScene.GetLocalPlayerController()).blackboard;
            Assert.Equal(new Vector3(30, 0, 40), blackboard.moveTo);
        }

        [Fact]
        public void TheWorldMapShowsTheGrabMapsAndTakesTheDailyReward()
        {
            int asks = m_game.Count("recv U2GS_QueryExpeditionMapInfo");
            m_game.Reply("on U2GS_QueryExpeditionMapInfo send GS2U_ExpeditionMapInfoList {\"m_mapInfoList\": [{\"m_mapid\": 6031, \"m_guildName\": \"Bears\", \"m_onlineNumber\": 7, \"m_isGetReward\": 1}]}");
            // Reading worldMapPanel is what sends U2GS_QueryExpeditionMapInfo, so the reply rule
            // is added just before.
            WorldMap map = SinglePanelMgr.Instance.worldMapPanel;
            m_game.Received("U2GS_QueryExpeditionMapInfo", asks);
            m_game.Pump();

            Assert.Equal("Bears", GameFixture.Label(map, "GuildGrab/6031/Name"));
            Assert.Equal("7 online", GameFixture.Label(map, "GuildGrab/6031/Number"));
            Assert.Equal("30", GameFixture.Label(map, "GuildGrab/6031/Level"));
            // Map 6030 is not in the reply, and its GetReward stays hidden. The reward for 6031 is
            // claimed by clicking it.
            Assert.False(map.transform.Find("GuildGrab/6030/GetReward").gameObject.activeSelf);

            int rewards = m_game.Count("recv U2GS_GiveMeExpeditionRewardEverDay");
            GameFixture.Click(map, "GuildGrab/6031/GetReward");
            Assert.Equal("{\"m_mapid\":6031}", m_game.Received("U2GS_GiveMeExpeditionRewardEverDay", rewards));
            // 6032 has no entry in the reply, yet clicking it still sets targetMap.
            GameFixture.Click(map, "GuildGrab/6032");
            Assert.Equal(6032, map.targetMap);
        }

        [Fact]
        public void TheFinalResultReplacesTheInfoPanel()
        {
            OpenInfo();
            // The final info closes GuildGrabInfoPanel and opens GuildGrabResult. Its row 0 names
            // map 6031 as North Fort.
            m_game.Send("GS2U_ExpeditionFinalInfo", "{\"m_selfTotalScore\": 120, \"m_finalInfoList\": [{\"m_mapid\": 6031, \"m_topGuildInfoList\": [{\"m_guildName\": \"Bears\", \"m_guildScore\": 500}]}, " +
                "{\"m_mapid\": 6030, \"m_topGuildInfoList\": [{\"m_guildName\": \"Wolves\", \"m_guildScore\": 300}]}]}");

            GuildGrabResult result = GameFixture.Panel<GuildGrabResult>();
            Assert.Null(UIManager.Instance.FindUISceneByType<GuildGrabInfoPanel>());
            Assert.Equal("North Fort", GameFixture.Label(result, "Anchor/Team/0/Name"));
            Assert.Equal("Bears", GameFixture.Label(result, "Anchor/Team/1/0/Label"));
            // The score of 120 is above the line of 100, which is not part of the message.
            Assert.Equal("Your score: 120 (reward from 100)     Reward line reached", GameFixture.Label(result, "Anchor/Reward/Label"));
            Assert.Equal("2", GameFixture.Label(result, "Anchor/Reward/Items/0/Num"));
            Assert.Equal(2, result.transform.Find("Anchor/Reward/Items").childCount);
        }
    }
}
