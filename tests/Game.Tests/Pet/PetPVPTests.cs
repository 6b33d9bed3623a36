/*
 * Checks the pet territory panel end to end. Server time, a rank list, a daily count and a canned
 * battle-info reply are set up first. Opening the panel requests battle info and fills the city
 * map, the player's stamina, points and captures, the battle reports, the rank list and the next
 * income times. The test then opens one city's details and buys another try. The purchase asks for
 * confirmation with its price before the request goes out, and the new stamina shows once the
 * reply is applied.
 */
using System.Linq;
using Common;
using MountAndPet;
using Xunit;

namespace Game.Tests.Pet
{
    [Collection("Game")]
    public class PetPVPTests
    {
        readonly GameFixture m_game;

        public PetPVPTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void TheTerritoryShowsTheServersCitiesReportsAndRankAndBuysATryAfterAConfirm()
        {
            // All times sent are offsets from this fixed server time, so the dates and clock
            // labels checked below stay stable.
            const ulong now = GameFixture.Tuesday2030;
            m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": " + now + "}");
            m_game.Send("GS2U_RankList", "{\"m_type\": 11, \"m_list\": [{\"m_rankSort\": 1, \"m_name\": \"Bora\", \"m_rankValue1\": 3}, {\"m_rankSort\": 2, \"m_name\": \"Arin\", \"m_rankValue1\": 1}]}");
            // One try bought today: the second price row (diamonds) applies.
            m_game.Send("GS2U_SendPlayerDailyCountList", "{\"m_playerDailyCountList\": [{\"m_dailyType\": 34, \"m_dailyID\": 0, \"m_dailyValue\": 1}]}");
            // Oak Hill is the role's since ten minutes (still shielded), Stone Ford Bora's since a day, Red Keep nobody's.
            m_game.Reply("on U2GS_PvpBattleInfo send GS2U_PvpBattleInfoRes {\"m_reel\": 3, \"m_point\": 120, \"m_cl\": [" +
                "{\"m_cityID\": 1, \"m_cityTime\": " + (now - 600) + ", \"m_roleID\": 10001, \"m_cityHp\": 50, \"m_cityMax\": 200, \"m_roleName\": \"Arin\"}, " +
                "{\"m_cityID\": 2, \"m_cityTime\": " + (now - 86400) + ", \"m_roleID\": 20002, \"m_cityHp\": 100, \"m_cityMax\": 100, \"m_roleName\": \"Bora\"}, {\"m_cityID\": 3}], " +
                "\"m_bpl\": [{\"m_time\": " + (now - 600) + ", \"m_type\": 1, \"m_cityID\": 1}, {\"m_time\": " + (now - 3600) + ", \"m_type\": 3, \"m_cityID\": 2, \"m_roleName\": \"Bora\"}, {\"m_type\": 1, \"m_cityID\": 9}]}");

            int asked = m_game.Count("recv U2GS_PvpBattleInfo ");
            PetPVPPanel panel = UIManager.Instance.OpenScene<PetPVPPanel>("UI/Panel/MountAndPet/PetPVPPanel");
            m_game.Received("U2GS_PvpBattleInfo", asked);
            // The point label reading 120 shows the battle-info reply has been applied, so the
            // later checks see the filled panel.
            Assert.True(m_game.RunUntil(() => GameFixture.Label(panel, "DetailPanel/Bar/MyInfo/Point") == "120"));

            Assert.True(panel.transform.Find("Map/List/0/Other/Flag").gameObject.activeSelf);
            Assert.True(panel.transform.Find("Map/List/0/Other/Protect").gameObject.activeSelf);
            // Stone Ford has been held for a day, so it shows no shield.
            Assert.False(panel.transform.Find("Map/List/1/Other/Protect").gameObject.activeSelf);
            Assert.Equal("Bora", GameFixture.Label(panel, "Map/List/1/Other/Name"));
            // City 3 has no owner, so its owner group is hidden.
            Assert.False(panel.transform.Find("Map/List/2/Other").gameObject.activeSelf);
            // One capture: of the two owned cities, only Oak Hill is the role's.
            Assert.Equal("1", GameFixture.Label(panel, "DetailPanel/Bar/MyInfo/MyCapture"));
            // m_reel 3 is shown as the stamina count.
            Assert.Equal("Stamina: 3", GameFixture.Label(panel, "DetailPanel/Bar/MyInfo/Number"));
            // The report of an unknown city (9) is left out.
            Assert.Equal("12-15 20:20 You hold Oak Hill (Lv.1).", GameFixture.Label(panel, "DetailPanel/Bar/ListBattle/List/0"));
            // Report times are printed from their offsets: 600 s before the fixed time reads 20:20
            // and 3600 s before reads 19:30.
            Assert.Equal("12-15 19:30 Bora took your Stone Ford (Lv.2).", GameFixture.Label(panel, "DetailPanel/Bar/ListBattle/List/1"));
            // Only two report rows exist; the city-9 report made none.
            Assert.Null(panel.transform.Find("DetailPanel/Bar/ListBattle/List/2"));
            Assert.Equal("Bora", GameFixture.Label(panel, "DetailPanel/Bar/ListRank/List/0/Name"));
            // Arin's rank value of 1 appears in the second rank row.
            Assert.Equal("1", GameFixture.Label(panel, "DetailPanel/Bar/ListRank/List/1/Value"));
            // Incomes every 2 h, never, every 45 min and every 2.5 h from 10:00 until 22:00; past
            // the end the next is the first of the next day.
            Assert.Equal(new[] { "22:00", "", "21:15", "12:30" }, new[] { 1, 2, 3, 4 }.Select(i => GameFixture.Label(panel, "Time/" + i + "/Value")).ToArray());

            // Clicking city 1 on the map opens that city's battle panel.
            GameFixture.Click(panel, "Map/List/1");
            PetPVPBattlePanel city = GameFixture.Panel<PetPVPBattlePanel>();
            Assert.Equal("Stone Ford", GameFixture.Label(city, "Offset/Name"));
            // Health is shown as the city's current HP over its max from the reply, 100/100.
            Assert.Equal("100/100", GameFixture.Label(city, "Offset/Owner/Hp"));
            Assert.Equal("Small Potion", GameFixture.Label(city, "Offset/Reward/Name"));

            // The rule is added before the click so the buy request is answered with a stamina
            // update to 4.
            m_game.Reply("on U2GS_BuyReel send GS2U_UpdateReel {\"m_reel\": 4}");
            GameFixture.Click(panel, "DetailPanel/Bar/MyInfo/ButtonBuy");
            MessageBox box = GameFixture.Panel<MessageBox>();
            // The 20-diamond price follows from the daily count of one try already bought.
            Assert.Equal("Buy one more try for 20 diamonds?", GameFixture.Label(box, "Text"));
            int bought = m_game.Count("recv U2GS_BuyReel ");
            GameFixture.Click(box, "ButtonOk");
            m_game.Received("U2GS_BuyReel", bought);
            // The label reaches 4 once the GS2U_UpdateReel reply is handled.
            Assert.True(m_game.RunUntil(() => GameFixture.Label(panel, "DetailPanel/Bar/MyInfo/Number") == "Stamina: 4"));
        }
    }
}
