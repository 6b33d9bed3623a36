/*
 * Checks the sweep panel for Spider Cave (map 6050). Each request and ack adds a reward row, and
 * the loop button keeps sweeping until the day's tries run out. A sweep is refused for too low a
 * level, a full bag, too little gold or no tries left. Bag, Gold and Used send the container,
 * property and daily-count messages that set these conditions, and Rows and Cells read the results
 * back. The constructor resets the three bags to 20 empty slots, gold to 500 and the day's count
 * to 0, since the shared fixture keeps these from earlier tests.
 */
using System.Collections.Generic;
using Goods;
using UnityEngine;
using Xunit;

namespace Game.Tests.Sweep
{
    [Collection("Game")]
    public class CopyClearTests
    {
        const string Offset = "Anchor/Offset/";
        // One sweep of Spider Cave (6050) costs 100 gold; it gives rewards twice a day.
        const string Ack = "{\"m_copyMapID\": 6050, \"m_isSuccess\": true, \"m_expReward\": 1200, \"m_coinReward\": [{\"m_coinType\": 1, \"m_value\": 300}], " +
            "\"m_dropItems\": [{\"m_itemID\": 101, \"m_number\": 2, \"m_itemUID\": 901}, {\"m_itemID\": 30001, \"m_number\": 1, \"m_isBind\": true, \"m_quality\": 2, \"m_itemUID\": 902}]}";
        readonly GameFixture m_game;

        public CopyClearTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            Bag(ContainerType.Item_Location_Equip_Bag, 20, 0);
            Bag(ContainerType.Item_Location_Bag, 20, 0);
            Bag(ContainerType.Item_Location_Gem_Bag, 20, 0);
            Gold(500, 0);
            Used(0);
        }

        /// <summary>The container's slots, the first goods of them filled.</summary>
        void Bag(ContainerType bag, int capacity, int filled)
        {
            var goods = new List<string>();
            for (int i = 0; i < filled; i++)
            {
                // Filled slots hold item 101 at indexes 0 upward, with uids from 700; for example,
                // Bag(x, 5, 1) leaves four of five slots free.
                goods.Add("{\"m_uid\": " + (700 + i) + ", \"m_id\": 101, \"m_count\": 1, \"m_index\": " + i + "}");
            }

            m_game.Send("GS2U_ContainerGoods", "{\"m_container\": " + (int)bag + ", \"m_goods\": [" + string.Join(", ", goods) + "], \"m_capacity\": " + capacity + "}");
        }

        void Gold(int gold, int bindGold)
        {
            // Attributes 8 and 9 carry the gold and bound gold amounts.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 8, \"m_value\": " + gold + "}, {\"m_attribute\": 9, \"m_value\": " + bindGold + "}]}");
        }

        /// <summary>The rewarded entries of Spider Cave used today.</summary>
        void Used(int count)
        {
            m_game.Send("GS2U_SendPlayerDailyCountList", "{\"m_playerDailyCountList\": [{\"m_dailyType\": 1, \"m_dailyID\": 6050, \"m_dailyValue\": " + count + "}]}");
        }

        static CopyClearPanel Open(int mapId)
        {
            // Looks up the map's settings by id; the level checks below expect Open to return null
            // and show a message box when a sweep is not allowed.
            return CopyClearPanel.Open(global::Database.Mapsetting.Get(mapId));
        }

        static string Box()
        {
            return GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text");
        }

        /// <summary>The reward rows, in order.</summary>
        static List<Transform> Rows(CopyClearPanel panel)
        {
            var rows = new List<Transform>();
            // Only active children of DropItem count as rows.
            foreach (Transform row in panel.transform.Find(Offset + "Items/DropItem"))
            {
                if (row.gameObject.activeSelf)
                {
                    rows.Add(row);
                }
            }

            return rows;
        }

        /// <summary>The row's cells as id x count.</summary>
        static string Cells(Transform row)
        {
            var cells = new List<string>();
            foreach (Transform cell in row.Find("Items"))
            {
                // A cell counts only when its held data is goods, and then gives id and count; the
                // Ack's 300 coins of type 1 read as 1x300.
                var info = global::Common.UICustomDataHolder.Get(cell.gameObject).data as GoodsInfoBase;
                if (info != null)
                {
                    cells.Add(info.m_id + "x" + info.m_count);
                }
            }
            return string.Join(" ", cells);
        }

        [Fact]
        public void ASweepAddsARowOfExpCoinsAndDropsAndTheLoopSweepsAgainUntilTheTriesRunOut()
        {
            CopyClearPanel panel = Open(6050);
            Assert.Equal("Spider Cave", GameFixture.Label(panel, Offset + "Title"));
            Assert.Equal("Sweeps left today: 2  Cost: 100 Gold", GameFixture.Label(panel, Offset + "Prompt/TimesDesc"));

            int sent = m_game.Count("recv U2GS_RequestAutoDeal ");
            GameFixture.Click(panel, Offset + "ClearOne");
            // The request carries only the map id.
            Assert.Equal("{\"m_mapID\":6050}", m_game.Received("U2GS_RequestAutoDeal", sent));
            // The day's count is raised before the ack, and the prompt is then checked for one
            // sweep left.
            Used(1);
            m_game.Send("GS2U_RequestAutoDealAck", Ack);
            Transform first = Assert.Single(Rows(panel));
            Assert.Equal("Sweep 1", GameFixture.Label(first, "SweepTimes"));
            Assert.Equal("1200", GameFixture.Label(first, "Exp"));
            Assert.Equal("1x300 101x2 30001x1", Cells(first));
            Assert.Equal("Sweeps left today: 1  Cost: 100 Gold", GameFixture.Label(panel, Offset + "Prompt/TimesDesc"));

            GameFixture.Click(panel, Offset + "ClearAll");
            Assert.Equal("Stop", GameFixture.Label(panel, Offset + "ClearAll"));
            // Starting the loop sends the next request at once and relabels the button Stop.
            m_game.Received("U2GS_RequestAutoDeal", sent + 1);
            Used(2);
            m_game.Send("GS2U_RequestAutoDealAck", Ack);
            // After the second ack and a 1.5 s wait, the loop finds no tries left: it shows the
            // box, offers to keep sweeping and sends no third request.
            m_game.Wait(1.5f);
            Assert.Equal("No sweeps left today.", Box());
            Assert.Equal("Keep sweeping", GameFixture.Label(panel, Offset + "ClearAll"));
            Assert.Equal(sent + 2, m_game.Count("recv U2GS_RequestAutoDeal "));
            List<Transform> rows = Rows(panel);
            Assert.Equal(2, rows.Count);
            Assert.Equal("Sweep 2", GameFixture.Label(rows[1], "SweepTimes"));
            // Rows stack downward by the row's height.
            Assert.Equal(-120f, rows[1].localPosition.y);
        }

        [Fact]
        public void ASweepNeedsTheLevelATryGoldAndFiveFreeSlotsInEachBag()
        {
            // Sweeping opens at level 20, for maps entered 8 or more levels below the role's (30).
            Assert.Null(Open(5600));
            Assert.Equal("Level needed: 38", Box());
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 3, \"m_value\": 19}]}");
            CopyClearPanel low = Open(6050);
            string lowText = Box();
            // The level goes back to 30 before the asserts, so a failing assert does not leave
            // later tests at level 19.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 3, \"m_value\": 30}]}");
            Assert.Null(low);
            Assert.Equal("Level needed: 20", lowText);
            CopyClearPanel panel = Open(6050);

            int sent = m_game.Count("recv U2GS_RequestAutoDeal ");
            // Each setter fixes the previous case and breaks only the next check, in the order
            // equipment bag, bag, gem bag, gold, tries; for example, 60 gold plus 39 bound gold is
            // 99, one short of the 100 cost.
            var failures = new (System.Action set, string message)[]
            {
                (() => Bag(ContainerType.Item_Location_Equip_Bag, 5, 1), "The equipment bag needs 5 free slots."),
                (() => { Bag(ContainerType.Item_Location_Equip_Bag, 6, 1); Bag(ContainerType.Item_Location_Bag, 4, 0); }, "The bag needs 5 free slots."),
                (() => { Bag(ContainerType.Item_Location_Bag, 5, 0); Bag(ContainerType.Item_Location_Gem_Bag, 4, 0); }, "The gem bag needs 5 free slots."),
                (() => { Bag(ContainerType.Item_Location_Gem_Bag, 5, 0); Gold(60, 39); }, "Not enough gold."),
                (() => { Gold(60, 40); Used(2); }, "No sweeps left today."),
            };
            foreach (var failure in failures)
            {
                failure.set();
                GameFixture.Click(panel, Offset + "ClearOne");
                Assert.Equal(failure.message, Box());
            }
            // Pumping before counting lets any request from the refused clicks show up in the
            // count, which must stay at the baseline.
            m_game.Pump();
            Assert.Equal(sent, m_game.Count("recv U2GS_RequestAutoDeal "));

            // Five free slots in each bag, gold and bound gold together (60 + 40) and one try left.
            Used(1);
            GameFixture.Click(panel, Offset + "ClearOne");
            m_game.Received("U2GS_RequestAutoDeal", sent);
        }
    }
}
