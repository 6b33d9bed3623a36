/*
 * Tests the revival panel shown on death. The constructor sends the server data whose comment
 * gives the free revive delay and the paid cost. DieOn enters a map and then sends the death. The
 * tests check three paths: the free revive is refused before its countdown, the paid revive is
 * requested at once, and the automatic revive comes after 30 s, or after the wait the server sends
 * on guild battle map 6101. Open reports whether the panel is still known to the UI manager.
 */
using Common;
using Xunit;

namespace Game.Tests.Revival
{
    [Collection("Game")]
    public class RevivalTests
    {
        /// <summary>
        /// Path prefix of the normal-mode layout. The guild battle uses Anchor/Offset/BattleMode
        /// instead.
        /// </summary>
        const string Normal = "Anchor/Offset/NormalMode/";
        readonly GameFixture m_game;

        public RevivalTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            // A free revive after 10 s; a paid one for 20 diamonds.
            m_game.Send("GS2U_ServerData", "{\"m_data\": [{\"m_id\": 20006, \"m_value\": 10}, {\"m_id\": 20007, \"m_value\": 3}, {\"m_id\": 20008, \"m_value\": 20}]}");
        }

        void DieOn(int mapId)
        {
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": " + mapId + "}");
            // The killer's name is put into the panel's text, and the same m_code is later used
            // for the revive message.
            m_game.Send("GS2U_PlayerDead", "{\"m_code\": 10001, \"m_killerName\": \"Bram\"}");
        }

        static bool Open()
        {
            return UIManager.Instance.FindUISceneByType<RevivalPanel>() != null;
        }

        [Fact]
        public void TheFreeReviveWaitsForItsCountdownAndTheRevivalClosesThePanel()
        {
            DieOn(1);
            RevivalPanel panel = GameFixture.Panel<RevivalPanel>();
            Assert.Equal("[ffffff]You were killed by [ff0000]Bram[-].[-]", GameFixture.Label(panel, Normal + "Bg/StaticLabel"));
            // The paid cost shows the 20 sent in the constructor's server data.
            Assert.Equal("[ffffff]20[-]", GameFixture.Label(panel, Normal + "SureButton2/CostText"));

            int before = m_game.Count("recv U2GS_RequestRevive ");
            // Pressed straight after death, inside the 10 s delay, so the free revive is refused
            // with a message.
            GameFixture.Click(panel, Normal + "SureButton");
            Assert.Equal("Revive is not ready yet.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            // 10.5 s passes the 10 s delay with half a second to spare.
            m_game.Wait(10.5f);
            GameFixture.Click(panel, Normal + "SureButton");
            m_game.Received("U2GS_RequestRevive", before);

            m_game.Send("GS2U_PlayerRevive", "{\"m_code\": 10001}");
            m_game.Wait(0.1f);
            // The revive message with the role's code closes the panel.
            Assert.False(Open());
        }

        [Fact]
        public void ThePaidReviveGoesAtOnce()
        {
            DieOn(1);
            int before = m_game.Count("recv U2GS_RequestReviveCost");
            // The paid button needs no countdown and sends its own request,
            // U2GS_RequestReviveCost.
            GameFixture.Click(GameFixture.Panel<RevivalPanel>(), Normal + "SureButton2");
            m_game.Received("U2GS_RequestReviveCost", before);
        }

        [Fact]
        public void TheAutomaticReviveComesAfter30SecondsOrTheGuildBattlesWait()
        {
            DieOn(1);
            int before = m_game.Count("recv U2GS_RequestRevive ");
            // (Each message sent runs the frames of a moment, most of a second of the game's time.)
            m_game.Wait(27);
            m_game.Pump();
            Assert.Equal(before, m_game.Count("recv U2GS_RequestRevive "));
            m_game.Wait(3);
            m_game.Received("U2GS_RequestRevive", before);
            // The role is revived here so that it can die again on the guild battle map.
            m_game.Send("GS2U_PlayerRevive", "{\"m_code\": 10001}");

            // In the guild battle the server tells the wait.
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 6101}");
            // The wait time is sent before the death, so the panel counts 6 s instead of 30.
            m_game.Send("GS2U_WaitReviveTime", "{\"m_waitTime\": 6}");
            m_game.Send("GS2U_PlayerDead", "{\"m_code\": 10001, \"m_killerName\": \"\"}");
            // (The panel counts whole seconds of the game's clock, so part of one may have gone.)
            Assert.Contains(GameFixture.Label(GameFixture.Panel<RevivalPanel>(), "Anchor/Offset/BattleMode/CountDown"), new[] { "Back in the battle in 6 s", "Back in the battle in 5 s" });
            before = m_game.Count("recv U2GS_RequestRevive ");
            // Nothing at 4 s; the next 2 s reach the 6 s wait.
            m_game.Wait(4);
            m_game.Pump();
            Assert.Equal(before, m_game.Count("recv U2GS_RequestRevive "));
            m_game.Wait(2);
            m_game.Received("U2GS_RequestRevive", before);
        }
    }
}
