/*
 * Checks the daily-panel entry for the fortress battle. With the server clock inside the bidding
 * window, the entry's button is greyed in activity phase 1 and enabled in phase 5. Clicking the
 * bid button asks the server for the bid list, and the reply opens GuildBidPanel.
 */
using Common;
using Guild;
using UnityEngine;
using Xunit;

namespace Game.Tests.Guild
{
    [Collection("Game")]
    public class GuildBattleTemplateTests
    {
        readonly GameFixture m_game;

        public GuildBattleTemplateTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void TheFortressEntryIsEnabledInItsPhasesAndBiddingOpensTheBidList()
        {
            try
            {
                // Tuesday 20:30 lies in the bidding (Monday 04:00 to Wednesday 12:00).
                m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": " + GameFixture.Tuesday2030 + "}");
                // Activity 4 on map 7000 in phase 1 leaves the entry's collider off and its label
                // grey.
                m_game.Send("GS2U_ActivityState", "{\"m_activityID\": 4, \"m_mapID\": 7000, \"m_phase\": 1}");
                GuildBattleTemplate entry = UIManager.Instance.OpenScene<GuildBattleTemplate>("UI/Panel/DailyPanel/GuildBattleTemplate");
                m_game.Wait(0.1f);
                Assert.False(entry.transform.Find("ButtonName").GetComponent<Collider>().enabled);
                Assert.Equal(Color.gray, entry.transform.Find("ButtonName/Label").GetComponent<UILabel>().color);

                m_game.Send("GS2U_ActivityState", "{\"m_activityID\": 4, \"m_mapID\": 7000, \"m_phase\": 5}");
                // Turning the object off and on again makes the entry show its state for phase 5.
                entry.gameObject.SetActive(false);
                entry.gameObject.SetActive(true);
                Assert.True(entry.transform.Find("ButtonName").GetComponent<Collider>().enabled);
                Assert.True(entry.transform.Find("ButtonBid/Label").gameObject.activeSelf);
                Assert.False(entry.transform.Find("ButtonBid/Label1").gameObject.activeSelf);

                m_game.Reply("on U2GS_RequestGuildWar send GS2U_BiddingGuildMsg {\"m_resorce\": 900, \"m_list\": [{\"m_guildID\": 502, \"m_guildName\": \"Bears\", \"m_biddingMoney\": 600}]}");
                m_game.Wait(1.1f);
                int before = m_game.Count("recv U2GS_RequestGuildWar ");
                GameFixture.Click(entry, "ButtonBid");
                m_game.Received("U2GS_RequestGuildWar", before);
                Assert.True(m_game.RunUntil(() => UIManager.Instance.FindUISceneByType<GuildBidPanel>() != null));
                Assert.Equal("Bears", GameFixture.Label(GameFixture.Panel<GuildBidPanel>(), "Anchor/List/0/Name"));
            }
            finally
            {
                // Cleared in finally because the manager instance outlives this test and is shared
                // with the other guild tests.
                GuildBattleManager.Instance.IsBidState = false;
            }
        }
    }
}
