/*
 * Tests of the auction panel for one lot, driven by GS2U_responseAttachAuctAck bids and
 * GS2U_responseAttachAuctEnd results from the server. The tests read labels and collider states
 * under the Lot path and count the client's U2GS_RequestAttachAuct requests. The constructor
 * closes all panels and sets giveUpAucID back to 0 before each test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests.Auction
{
    [Collection("Game")]
    public class AuctionTests
    {
        /// <summary>
        /// The path prefix of every auction widget on the panel.
        /// </summary>
        const string Lot = "Anchor/auction/";
        readonly GameFixture m_game;

        public AuctionTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            CrossSerPVEManager.Instance.giveUpAucID = 0;
        }

        /// <summary>The server's bid on the Frost Giant's (1) Large Potion (102): a raise step of 100 and a premium of 1000.</summary>
        void Bid(ulong roleId, string name, uint price, int seconds = 30)
        {
            m_game.Send("GS2U_responseAttachAuctAck", "{\"m_monsterID\": 1, \"m_itemID\": 102, \"m_num\": 1, \"m_time\": " + seconds + ", \"m_type\": 1, \"m_price\": " + price +
                ", \"m_addPrice\": 100, \"m_roleID\": " + roleId + ", \"m_name\": \"" + name + "\"}");
        }

        static string Raise(AuctionPanel panel)
        {
            // The raise the player has chosen, which is separate from the current top bid.
            return GameFixture.Label(panel, Lot + "addPrice/price");
        }

        [Fact]
        public void ABidRaisesTheTopBidAndTheLogTellsOfEach()
        {
            Bid(777, "Bram", 600);
            AuctionPanel panel = GameFixture.Panel<AuctionPanel>();
            Assert.Equal("Large Potion", GameFixture.Label(panel, Lot + "item/Name"));
            Assert.Equal("600", GameFixture.Label(panel, Lot + "auctionPrice/price"));
            Assert.Equal("Top bid: Bram", GameFixture.Label(panel, Lot + "name"));

            // The raise starts at one step, 100, so one click up makes 200. The bid request
            // carries that raise, not 600 + 200.
            GameFixture.Click(panel, Lot + "addBtn/up");
            int before = m_game.Count("recv U2GS_RequestAttachAuct");
            GameFixture.Click(panel, Lot + "auctionBtn");
            Assert.Equal("{\"m_price\":200}", m_game.Received("U2GS_RequestAttachAuct", before));

            // The player's own top bid cannot be outbid by the player.
            Bid(10001, "Arin", 800);
            // A disabled collider takes no clicks.
            Assert.False(panel.transform.Find(Lot + "auctionBtn").GetComponent<BoxCollider>().enabled);
            Transform log = panel.transform.Find(Lot + "DropDownBg/SceneList/grid");
            // Log lines are named 1, 2, … in bid order, one per bid.
            Assert.Equal(new[] { "Bram bid 600 gold", "Arin bid 800 gold" }, Enumerable.Range(1, log.childCount).Select(i => log.Find(i.ToString()).GetComponentInChildren<UILabel>().text));

            // A line's tween plays out and back once, then leaves its label on the left.
            m_game.Wait(0.5f);
            TweenScale tween = log.Find("1").GetComponent<TweenScale>();
            // Once played out, the tween is switched off and its onFinished list is left empty.
            Assert.False(tween.enabled);
            Assert.Empty(tween.onFinished);
            Assert.Equal(UIWidget.Pivot.Left, log.Find("1").GetComponentInChildren<UILabel>().pivot);
        }

        [Fact]
        public void TheRaiseStepsByTheServersStepBetweenOneStepAndThePremium()
        {
            Bid(777, "Bram", 600);
            AuctionPanel panel = GameFixture.Panel<AuctionPanel>();
            GameObject up = panel.transform.Find(Lot + "addBtn/up").gameObject;
            GameObject down = panel.transform.Find(Lot + "addBtn/down").gameObject;
            Assert.False(down.GetComponent<BoxCollider>().enabled);

            // Held down, the raise repeats until the premium stops it.
            UICamera.Press(up, true);
            m_game.Wait(1.5f);
            UICamera.Press(up, false);
            // From 100 in steps of 100, the held button stops at the premium of 1000, and up is
            // disabled there.
            Assert.Equal("1000", Raise(panel));
            Assert.False(up.GetComponent<BoxCollider>().enabled);

            // 12 clicks are more than the 9 steps from 1000 down to 100. The extra clicks change
            // nothing, since down is disabled at one step.
            for (int i = 0; i < 12; i++)
            {
                UICamera.Click(down);
            }

            Assert.Equal("100", Raise(panel));
            Assert.False(down.GetComponent<BoxCollider>().enabled);
            Assert.True(up.GetComponent<BoxCollider>().enabled);
        }

        [Fact]
        public void GivingUpOrTheCountdownClosesTheAuction()
        {
            Bid(777, "Bram", 600);
            // After the give-up, a new bid on the same lot 0.1 s later opens no panel.
            GameFixture.Click(GameFixture.Panel<AuctionPanel>(), Lot + "giveUpBtn");
            m_game.Wait(0.1f);
            Bid(778, "Cora", 700);
            Assert.True(global::Common.UIManager.Instance.FindUISceneByType<AuctionPanel>() == null);

            // After the end message for that lot, a bid opens the panel again. With m_time 1, the
            // panel is gone after 1.2 s.
            m_game.Send("GS2U_responseAttachAuctEnd", "{\"m_monsterID\": 1, \"m_itemID\": 102, \"m_num\": 1, \"m_roleID\": 778, \"m_name\": \"Cora\", \"m_price\": 700, \"m_type\": 1}");
            Bid(777, "Bram", 600, 1);
            GameFixture.Panel<AuctionPanel>();
            m_game.Wait(1.2f);
            Assert.True(global::Common.UIManager.Instance.FindUISceneByType<AuctionPanel>() == null);
        }

        [Fact]
        public void EachSoldLotAddsAResultRowAndItsIncome()
        {
            // Builds an end message for monster 2's item 201 with m_type 3 and a deduction of 0.1.
            string End(ulong roleId, string name, uint price, uint benefit)
            {
                return "{\"m_monsterID\": 2, \"m_itemID\": 201, \"m_num\": 1, \"m_roleID\": " + roleId + ", \"m_name\": \"" + name + "\", \"m_price\": " + price +
                    ", \"m_type\": 3, \"m_benefit\": " + benefit + ", \"m_dedu\": 0.1}";
            }
            m_game.Send("GS2U_responseAttachAuctEnd", End(777, "Bram", 900, 45));
            m_game.Send("GS2U_responseAttachAuctEnd", End(0, "", 0, 0));
            m_game.Send("GS2U_responseAttachAuctEnd", End(10001, "Arin", 500, 25));
            AuctionResultPanel panel = GameFixture.Panel<AuctionResultPanel>();
            Transform rows = panel.transform.Find("Anchor/Bg/FumoRank/List/Grid");
            // Three lots end but only two rows appear. The income shows 45, Bram's benefit, not 45
            // + 25.
            Assert.Equal(2, rows.childCount);
            // Column 0 of the first row names monster 2.
            Assert.Equal("Ember Drake", rows.Find("1/0").GetComponent<UILabel>().text);
            Assert.Equal("0", rows.Find("2/5").GetComponent<UILabel>().text);
            Assert.Equal("45", GameFixture.Label(panel, "Anchor/Bg/FumoRank/Info/grid/Diamond/price"));
        }
    }
}
