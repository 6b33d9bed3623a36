using UnityEngine;
using Xunit;

namespace Game.Tests.Network
{
    [Collection("Game")]
    public class NetDelayTests
    {
        readonly GameFixture m_game;

        public NetDelayTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            m_game.Reply("on U2GS_HeartBeat send GS2U_HeartBeat {}");
            SimpleNetDelay.Instance.ResetNetDelayCount();
        }

        [Fact]
        public void AnsweredHeartbeatsMeasureTheDelayAndTheSystemInfoShowsIt()
        {
            // The first heartbeat goes an interval after connecting, once the game listens for it.
            Assert.Equal(0, m_game.heartBeatsAtEntry);
            int before = m_game.Count("send GS2U_HeartBeat");
            m_game.Wait(global::Network.Networker.HeartBeatInterval + 0.5f);
            Assert.True(m_game.RunUntil(() => m_game.Count("send GS2U_HeartBeat") > before));
            m_game.Pump();
            // Each round trip (a few milliseconds here) replaces one of the five 100 ms samples.
            Assert.InRange(SimpleNetDelay.Instance.heartBeaterBasedNetDelay, 40, 99);

            MiniSystemInfo info = global::Common.UIManager.Instance.OpenScene<MiniSystemInfo>("UI/Panel/MiniSystemInfo/MiniSystemInfo");
            m_game.Wait(0.1f);
            Assert.Equal(new Color(0, 1f, 107f / 255, 1f), info.transform.Find("PingInfo/PingDelay").GetComponent<UISprite>().color);
            Assert.Equal(1f, info.transform.Find("BatteryInfo/Battery_Cur").GetComponent<UISprite>().fillAmount);
            Assert.StartsWith("20:", GameFixture.Label(info, "ServerTmeInfo/TimeInfo_Label"));

            // Refreshed every 10 s: the server's new clock shows at the next refresh.
            m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": " + (GameFixture.Tuesday2030 + 3600) + "}");
            Assert.StartsWith("20:", GameFixture.Label(info, "ServerTmeInfo/TimeInfo_Label"));
            m_game.Wait(10);
            Assert.StartsWith("21:", GameFixture.Label(info, "ServerTmeInfo/TimeInfo_Label"));
        }

        [Fact]
        public void TheDelayIsTheAverageOfTheLastFiveRoundTrips()
        {
            // Round trips of no time, one after another, push the five 100 ms samples out.
            for (int i = 0; i < 4; i++)
            {
                SimpleNetDelay.Instance.StartNetDelayCount();
                SimpleNetDelay.Instance.EndNetDelayCount();
            }
            Assert.InRange(SimpleNetDelay.Instance.heartBeaterBasedNetDelay, 20, 21);
            SimpleNetDelay.Instance.StartNetDelayCount();
            SimpleNetDelay.Instance.EndNetDelayCount();
            Assert.InRange(SimpleNetDelay.Instance.heartBeaterBasedNetDelay, 0, 1);
        }
    }
}
