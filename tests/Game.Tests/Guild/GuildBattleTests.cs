/*
 * Checks the guild battle screens that open from server messages alone: the bid list, the group
 * tree, the in-battle info with its cannon target choice, the final result and the score-rule
 * tips. It also checks the bidding window against the server clock and OperateCD's per-key
 * cool-down, using Wait to advance game time frame by frame. Each test starts with no panel open.
 * The tests that change the clock or the bid flag put them back before they end.
 */
using Common;
using Guild;
using UnityEngine;
using Xunit;

namespace Game.Tests.Guild
{
    [Collection("Game")]
    public class GuildBattleTests
    {
        readonly GameFixture m_game;

        public GuildBattleTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void ABidListOpensTheBidPanelWhoseRowsBid()
        {
            // The flag is set only around this Send. GroupsShowOutsideTheBidding expects no bid
            // panel while it is false.
            GuildBattleManager.Instance.IsBidState = true;
            // The third row has guild id 0 and no name, and it is shown as "(no guild)".
            m_game.Send("GS2U_BiddingGuildMsg", "{\"m_resorce\": 1200, \"m_list\": [{\"m_guildID\": 501, \"m_guildName\": \"Wolves\", \"m_biddingMoney\": 800}, " +
                "{\"m_guildID\": 502, \"m_guildName\": \"Bears\", \"m_biddingMoney\": 600}, {\"m_guildID\": 0}]}");
            GuildBattleManager.Instance.IsBidState = false;

            GuildBidPanel panel = GameFixture.Panel<GuildBidPanel>();
            Assert.Equal("Guild: Wolves", GameFixture.Label(panel, "Anchor/Info/Name"));
            Assert.Equal("Guild resources: 1200", GameFixture.Label(panel, "Anchor/Info/Material"));
            // The price of 500 is in none of the messages sent here.
            Assert.Equal("Bid price: 500", GameFixture.Label(panel, "Anchor/Info/Prince"));
            // Row 0 is the player's own guild, 501, and is drawn green. Bears in row 1 is white.
            Assert.Equal(Color.green, panel.transform.Find("Anchor/List/0/Name").GetComponent<UILabel>().color);
            Assert.Equal("Bears", GameFixture.Label(panel, "Anchor/List/1/Name"));
            Assert.Equal(Color.white, panel.transform.Find("Anchor/List/1/Name").GetComponent<UILabel>().color);
            Assert.Equal("(no guild)", GameFixture.Label(panel, "Anchor/List/2/Name"));

            m_game.Wait(1);
            int bids = m_game.Count("recv U2GS_Bidding");
            GameFixture.Click(panel, "Anchor/List/1/Button");
            GameFixture.Click(panel, "Anchor/List/1/Button");
            // Two clicks in a row send a single U2GS_Bidding with the row's guild id. Half a
            // second later the count is still bids + 1, so the second click sent nothing.
            Assert.Equal("{\"m_guildID\":502}", m_game.Received("U2GS_Bidding", bids));
            m_game.Wait(0.5f);
            Assert.Equal(bids + 1, m_game.Count("recv U2GS_Bidding"));
        }

        [Fact]
        public void GroupsShowOutsideTheBidding()
        {
            // Slot 2 shows Bears, the second name of group 1, and slot 4 shows that group's
            // winner, Wolves. Slots 8 and 9 both show Hawks, the second name and the winner of
            // stage 2.
            m_game.Send("GS2U_GuildWar", "{\"m_list\": [{\"m_stage\": 1, \"m_group\": 1, \"m_guildName1\": \"Wolves\", \"m_guildName2\": \"Bears\", \"m_guildName3\": \"Owls\", \"m_winguildName\": \"Wolves\"}, " +
                "{\"m_stage\": 2, \"m_guildName1\": \"Wolves\", \"m_guildName2\": \"Hawks\", \"m_winguildName\": \"Hawks\"}]}");

            GuildGroupPanel panel = GameFixture.Panel<GuildGroupPanel>();
            Assert.Equal("Bears", GameFixture.Label(panel, "Anchor/Group/2/Name"));
            Assert.Equal("Wolves", GameFixture.Label(panel, "Anchor/Group/4/Name"));
            Assert.Equal("Hawks", GameFixture.Label(panel, "Anchor/Group/8/Name"));
            Assert.Equal("Hawks", GameFixture.Label(panel, "Anchor/Group/9/Name"));
            // No bid panel opens, because IsBidState is false here.
            Assert.Null(UIManager.Instance.FindUISceneByType<GuildBidPanel>());
        }

        [Fact]
        public void ACannonFiresAtTheChosenGuild()
        {
            // The id list lets the target panel turn a chosen name back into a guild id: picking
            // Owls sends 503.
            m_game.Send("GS2U_GuildIDList", "{\"m_list\": [{\"m_guildID\": 501, \"m_guildName\": \"Wolves\"}, {\"m_guildID\": 502, \"m_guildName\": \"Bears\"}, {\"m_guildID\": 503, \"m_guildName\": \"Owls\"}]}");
            // m_syTime of 125 s shows as 02:05 (2 × 60 + 5). It shows 02:04 if a second has
            // already passed when the label is read.
            m_game.Send("GS2U_GuildWarData", "{\"m_ranks\": [{\"m_guildName\": \"Bears\", \"m_integral\": 90}], \"m_pebbles\": [{\"m_index\": 1, \"m_guildName\": \"Owls\"}], \"m_syTime\": 125, \"m_cannons\": [9001]}");

            GuildBattleInfoPanel info = GameFixture.Panel<GuildBattleInfoPanel>();
            Assert.Equal("Bears 90", GameFixture.Label(info, "Anchor/Rank/0"));
            Assert.Matches("02:0[45]", GameFixture.Label(info, "Anchor/Time"));
            GameFixture.Click(info, "Anchor/Cannon/0");

            GuildSelectTarget target = GameFixture.Panel<GuildSelectTarget>();
            // Row 0 is Bears, not Wolves, though Wolves, the player's own guild, comes first in
            // the id list.
            Assert.Equal("Bears", GameFixture.Label(target, "Anchor/Offset/0/Label"));
            Assert.Equal("Owls", GameFixture.Label(target, "Anchor/Offset/1/Label"));
            int shots = m_game.Count("recv U2GS_UseCannon");
            GameFixture.Click(target, "Anchor/Offset/1");
            // The message carries the target's id and the cannon code 9001 taken from m_cannons.
            Assert.Equal("{\"m_targetGuildID\":503,\"m_selectCode\":9001}", m_game.Received("U2GS_UseCannon", shots));
        }

        [Fact]
        public void TheEndOfTheBattleShowsTeamsScoresAndRewards()
        {
            // Team 0 is Bears with 150 points and one line of 3 × 50. Team 1 is Wolves, the
            // player's guild, shown in green. With only two teams the Team2 object is hidden.
            m_game.Send("GS2U_GuildWarEnd", "{\"m_infos\": [{\"m_guildName\": \"Bears\", \"m_all_integral\": 150, \"m_integrals\": [{\"m_type\": 1, \"m_number\": 3, \"m_integral\": 50}]}, " +
                "{\"m_guildName\": \"Wolves\", \"m_all_integral\": 90}], \"m_items\": [{\"m_itemID\": 101, \"m_itemNumber\": 2}, {\"m_itemID\": 999, \"m_itemNumber\": 1}], \"m_coins\": [{\"m_cointype\": 1, \"m_number\": 300}]}");

            GuildBattleResult panel = GameFixture.Panel<GuildBattleResult>();
            Assert.Equal("150", GameFixture.Label(panel, "Anchor/Team0/Point"));
            Assert.Equal("3 X 50", GameFixture.Label(panel, "Anchor/Team0/Number/1"));
            Assert.Equal(Color.green, panel.transform.Find("Anchor/Team1/Name").GetComponent<UILabel>().color);
            Assert.False(panel.transform.Find("Anchor/Team2").gameObject.activeSelf);
            Assert.Equal("300", GameFixture.Label(panel, "Anchor/Reward/Gold"));
            // Two item rows are sent, but only one is shown: item 999 is left out.
            Assert.Equal(1, panel.transform.Find("Anchor/Reward/Items").childCount);
            Assert.Equal("2", GameFixture.Label(panel, "Anchor/Reward/Items/0/Num"));

            GameFixture.Click(panel, "Anchor/Reward/Items/0");
            // Clicking the reward row opens ItemTips for item 101.
            Assert.Equal("Small Potion", GameFixture.Label(GameFixture.Panel<ItemTips>(), "Name"));
        }

        [Fact]
        public void TheTipPanelShowsTheScoreRules()
        {
            // The values 20 and 30 are not sent by the server in this test.
            GuildBattleTipPanel panel = GuildBattleTipPanel.Open();
            Assert.Equal("Rank points: 20", GameFixture.Label(panel, "Anchor/Info/1"));
            Assert.Equal("Guild resources left: 30", GameFixture.Label(panel, "Anchor/Info/2"));
        }

        [Fact]
        public void BiddingRunsFromMondayFourToWednesdayNoon()
        {
            try
            {
                // 1797220800 is the first second of bidding and 1797422400 the last. They lie
                // 201600 s (56 h) apart, which spans Monday 04:00 to Wednesday 12:00. Both ends
                // count, and the seconds just outside them do not.
                m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": 1797220799}");
                Assert.False(GuildBattleManager.Instance.IsBiding());
                m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": 1797220800}");
                Assert.True(GuildBattleManager.Instance.IsBiding());
                m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": 1797422400}");
                Assert.True(GuildBattleManager.Instance.IsBiding());
                m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": 1797422401}");
                Assert.False(GuildBattleManager.Instance.IsBiding());
            }
            finally
            {
                // Restored so later tests see the fixture's Tuesday 20:30 clock again.
                m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": " + GameFixture.Tuesday2030 + "}");
            }
        }

        [Fact]
        public void OperateCDLetsAnOperationThroughOncePerCoolDown()
        {
            // Key 200 with a 5 s cool-down passes on the first call and is refused at 3 s. At 5.5
            // s it passes again and starts a new period, so the call right after is refused. Key
            // 201 has its own period.
            Assert.True(OperateCD.OpCdHandle(200, false, 5));
            m_game.Wait(3);
            Assert.False(OperateCD.OpCdHandle(200, false, 5));
            m_game.Wait(2.5f);
            Assert.True(OperateCD.OpCdHandle(200, false, 5));
            Assert.False(OperateCD.OpCdHandle(200, false, 5));
            Assert.True(OperateCD.OpCdHandle(201, false, 5));
        }
    }
}
