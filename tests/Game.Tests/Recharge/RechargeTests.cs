/*
 * Checks the recharge offers panel. A GS2U_ServerData message sets the recharged total and the
 * reward state. The panel is then read back: the first reward list by label, the second by cell
 * name, and the hint for the next grade. Get All is expected to send a claim for each reward type
 * plus a VIP claim, then disable itself. The Recharge button is expected to open the recharge
 * panel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests.Recharge
{
    [Collection("Game")]
    public class RechargeTests
    {
        readonly GameFixture m_game;

        public RechargeTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void TheOffersShowTheirRewardsInOrderAndTakeAllThatIsDue()
        {
            // 1200 diamonds recharged; the first grade of both rewards taken.
            m_game.Send("GS2U_ServerData", "{\"m_data\": [{\"m_id\": 20001, \"m_value\": 1200}, {\"m_id\": 20002, \"m_value\": 65537}]}");
            RechargeActivityPanel panel = RechargeActivityPanel.Open();
            m_game.Wait(0.5f);
            Transform first = panel.transform.Find("Suggest/Reward1/List/Grid");
            Assert.Equal(new[] { "Small Potion", "Large Potion", "Iron Sword" }, Enumerable.Range(0, first.childCount).Select(i => first.GetChild(i).Find("Desc").GetComponent<UILabel>().text));
            Transform more = panel.transform.Find("Suggest/Reward2/List/Grid");
            // The second list is checked by cell names, which are item ids in display order, not
            // by labels.
            Assert.Equal(new[] { "103", "202", "201" }, Enumerable.Range(0, more.childCount).Select(i => more.GetChild(i).name));
            // After 1200 recharged, the hint asks for 2000 more, with the number in colour markup.
            Assert.Equal("Recharge [ffff00]2000[-] more diamonds to get:", GameFixture.Label(panel, "Suggest/Reward2/Text"));

            int before = m_game.Count("recv U2GS_RechargeGettingEvent");
            int vipBefore = m_game.Count("recv U2GS_GetVipReward");
            GameFixture.Click(panel, "Suggest/GetAll");
            // Passing before + 1 expects a second RechargeGettingEvent. The log checks below then
            // look for one of type 1 and one of type 2, each at grade 3.
            m_game.Received("U2GS_RechargeGettingEvent", before + 1);
            m_game.Received("U2GS_GetVipReward", vipBefore + 1);
            string log = m_game.serverLog.ToString();
            Assert.Contains("recv U2GS_RechargeGettingEvent {\"m_type\":1,\"m_grade\":3}", log);
            Assert.Contains("recv U2GS_RechargeGettingEvent {\"m_type\":2,\"m_grade\":3}", log);
            Assert.Contains("recv U2GS_GetVipReward {\"m_vipLevel\":2}", log);
            // With its collider disabled, Get All can't be clicked again.
            Assert.False(panel.transform.Find("Suggest/GetAll").GetComponent<BoxCollider>().enabled);

            GameFixture.Click(panel, "Suggest/Recharge");
            // The returned panel is not used. The lookup stands as the check that Recharge opened
            // it.
            GameFixture.Panel<RechargePanel>();
        }
    }
}
