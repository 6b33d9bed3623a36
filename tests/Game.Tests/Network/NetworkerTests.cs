/*
 * Exercises the client networking layer against the fixture's scripted server. The server's canned
 * replies are set up with Reply rules before a request goes out. A reply is decoded and passed to
 * handlers registered through NetMessageReg, and RunUntil pumps the game until the handlers have
 * what the test waits for. Disposing a registration stops its deliveries. Connecting to a port
 * with nothing listening leaves the socket disconnected.
 */
using System.Collections.Generic;
using Network;
using Network.Messages;
using Xunit;

namespace Game.Tests.Network
{
    [Collection("Game")]
    public class NetworkerTests
    {
        readonly GameFixture m_game;

        public NetworkerTests(GameFixture game)
        {
            m_game = game;
        }

        [Fact]
        public void ARequestsReplyReachesItsHandlerWithItsFields()
        {
            // The rule maps a request name to a reply name and JSON body; m_pointInfoList is left
            // out so the test can see an absent list arrive as null.
            m_game.Reply("on U2GS_QueryExpeditionMapBattleInfo send GS2U_ExpeditionMapBattleInfoList " +
                "{\"m_mapid\": 12, \"m_selfScore\": 300, \"m_selfGuildBattleInfo\": {\"m_guildID\": 5, \"m_guildName\": \"Wolves\", \"m_guildScore\": 300}, " +
                "\"m_topGuildInfoList\": [{\"m_guildID\": 5, \"m_guildName\": \"Wolves\", \"m_guildScore\": 300}, {\"m_guildID\": 6, \"m_guildName\": \"Bears\", \"m_guildScore\": 200}]}");
            GS2U_ExpeditionMapBattleInfoList got = null;
            // The handler is bound only inside this using block; leaving the block disposes the
            // registration.
            using (new NetMessageReg(NetMessageReg.Bind<GS2U_ExpeditionMapBattleInfoList>(m => got = m)))
            {
                Networker.Instance.SendMessage(new U2GS_QueryExpeditionMapBattleInfo { m_mapid = 12 });
                m_game.RunUntil(() => got != null);
            }

            // The server log records the request as received, serialized back to JSON, so this
            // proves m_mapid crossed the wire.
            Assert.Contains("recv U2GS_QueryExpeditionMapBattleInfo {\"m_mapid\":12}", m_game.serverLog.ToString());
            Assert.NotNull(got);
            Assert.Equal(12u, got.m_mapid);
            Assert.Equal("Wolves", got.m_selfGuildBattleInfo.m_guildName);
            Assert.Null(got.m_pointInfoList);
            Assert.Equal(new[] { "Wolves", "Bears" }, got.m_topGuildInfoList.ConvertAll(g => g.m_guildName));
        }

        [Fact]
        public void AfterDisposeAndForUnboundTypesNothingArrives()
        {
            // Three rules on the same request produce three replies in this order; the middle one
            // is of a type no handler here is bound to.
            m_game.Reply("on U2GS_QueryExpeditionMapInfo send GS2U_ExpeditionQuenenState {\"m_mapid\": 1}");
            m_game.Reply("on U2GS_QueryExpeditionMapInfo send GS2U_ExpeditionMapInfoList {}");
            m_game.Reply("on U2GS_QueryExpeditionMapInfo send GS2U_ExpeditionQuenenState {\"m_mapid\": 2}");
            var disposed = new List<uint>();
            var live = new List<uint>();
            var reg = new NetMessageReg(NetMessageReg.Bind<GS2U_ExpeditionQuenenState>(m => disposed.Add(m.m_mapid)));
            // Disposed before anything is sent, so this handler must never run and its list must
            // stay empty.
            reg.Dispose();
            using (new NetMessageReg(NetMessageReg.Bind<GS2U_ExpeditionQuenenState>(m => live.Add(m.m_mapid))))
            using (new NetMessageReg(NetMessageReg.Bind<GS2U_ExpeditionQuenenState>(m => live.Add(m.m_mapid + 100))))
            {
                Networker.Instance.SendMessage(new U2GS_QueryExpeditionMapInfo());
                // Both live handlers run for each reply in registration order: mapid 1 gives 1
                // then 101, mapid 2 gives 2 then 102, which makes four entries.
                m_game.RunUntil(() => live.Count == 4);
            }

            Assert.Empty(disposed);
            Assert.Equal(new uint[] { 1, 101, 2, 102 }, live);
        }

        [Fact]
        public void ARefusedConnectionLeavesTheClientDisconnected()
        {
            // Port 0 asks the OS for a free port; stopping the listener straight away leaves a
            // port where connections are refused.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var socket = new SocketClient();
            // Status is checked as soon as Connect returns, so the refusal must already show in it
            // by then.
            socket.Connect("127.0.0.1", port);
            Assert.Equal(SocketClient.Status.Disconnected, socket.status);
        }
    }
}
