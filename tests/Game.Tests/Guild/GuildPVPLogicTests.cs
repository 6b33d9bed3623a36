/*
 * Checks that entering a map closes the guild PVP panel, and also the show panel that
 * GS2U_GuildBattlePoint opens. Map 6030 is entered again in finally, so later tests start on the
 * fixture's map.
 */
using Common;
using Xunit;

namespace Game.Tests.Guild
{
    [Collection("Game")]
    public class GuildPVPLogicTests
    {
        readonly GameFixture m_game;

        public GuildPVPLogicTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void AMapChangeClosesTheGuildBattlePanels()
        {
            try
            {
                SinglePanelMgr.Instance.GetGuildPVPPanel();
                m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 6101}");
                m_game.Wait(0.1f);
                Assert.Null(UIManager.Instance.FindUISceneByType<GuildPVPPanel>());

                // An empty GS2U_GuildBattlePoint is enough to create the show panel.
                m_game.Send("GS2U_GuildBattlePoint", "{}");
                Assert.NotNull(SinglePanelMgr.Instance.TryGetGuildPVPShowPanel());
                m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 6030}");
                m_game.Wait(0.1f);
                Assert.Null(SinglePanelMgr.Instance.TryGetGuildPVPShowPanel());
            }
            finally
            {
                m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 6030}");
            }
        }
    }
}
