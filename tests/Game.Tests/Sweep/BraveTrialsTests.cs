/*
 * Walks the warrior-trial lobby through a full round. Opening asks the server for the trial's
 * state, and the init ack fills in stage, progress, coins, boss and reward. A sweep through the
 * clear panel moves to the next stage, and challenging sends the begin request and closes the
 * lobby. The daily count and three empty bags sent first give the sweep what it needs.
 */
using Common;
using Xunit;

namespace Game.Tests.Sweep
{
    [Collection("Game")]
    public class BraveTrialsTests
    {
        /// <summary>
        /// Path prefixes of the info block and of the list rows that the labels are read from.
        /// </summary>
        const string Info = "Anchor/Offset/InfoPanel/MAPInfoBasePanel/";
        const string List = "Anchor/Offset/ListPanel/Atrribute/List/";
        readonly GameFixture m_game;

        public BraveTrialsTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void TheLobbyShowsTheStageItsBossAndRewardSweepsItThroughTheClearPanelAndChallenges()
        {
            // A sweep needs a rewarded entry of the stage's map left and five free slots in each bag.
            m_game.Send("GS2U_SendPlayerDailyCountList", "{\"m_playerDailyCountList\": [{\"m_dailyType\": 1, \"m_dailyID\": 5101, \"m_dailyValue\": 0}]}");
            // Containers 1, 4 and 6, each with 20 empty slots.
            foreach (int bag in new[] { 1, 4, 6 })
            {
                m_game.Send("GS2U_ContainerGoods", "{\"m_container\": " + bag + ", \"m_goods\": [], \"m_capacity\": 20}");
            }

            int init = m_game.Count("recv U2GS_WarriorTrialInit ");
            BraveTrialsPanel panel = BraveTrialsPanel.Open();
            m_game.Received("U2GS_WarriorTrialInit", init);
            m_game.Send("GS2U_InitWarriorTrialAck", "{\"m_cur\": 1, \"m_record\": 0, \"m_max\": 2, \"m_coin\": 350}");
            Assert.Equal("Stage 1", GameFixture.Label(panel, List + "2/Value"));
            // Progress reads record over max, so the ack above gives 0/2.
            Assert.Equal("0/2", GameFixture.Label(panel, List + "0/Value"));
            Assert.Equal("350", GameFixture.Label(panel, List + "1/Value"));
            Assert.Equal("Frost Giant", GameFixture.Label(panel, Info + "BOSSname"));
            Assert.Equal("12000", GameFixture.Label(panel, Info + "Text/bt"));
            Assert.False(panel.transform.Find(Info + "Info/TxtHaveReceived").gameObject.activeSelf);
            Assert.NotNull(panel.transform.Find(Info + "Info/Reward/101"));
            Assert.NotNull(panel.transform.Find(Info + "Info/Preview/Role/Monster_1"));

            GameFixture.Click(panel, "Anchor/Offset/ListPanel1/Atrribute/btnSweepCheckPoint");
            CopyClearPanel clear = GameFixture.Panel<CopyClearPanel>();
            // Opened for the trial, the clear panel hides its single-sweep button and offers
            // btnSweep, which sends the stage's map 5101.
            Assert.False(clear.transform.Find("Anchor/Offset/ClearOne").gameObject.activeSelf);
            int sweep = m_game.Count("recv U2GS_SweepWarriorTrial ");
            GameFixture.Click(clear, "Anchor/Offset/warriortrialBtn/btnSweep");
            Assert.Equal("{\"m_mapID\":5101}", m_game.Received("U2GS_SweepWarriorTrial", sweep));
            // The success ack moves to stage 2 with one record, so the labels, boss and reward
            // rows are rebuilt: reward 101 goes and 30001 appears.
            m_game.Send("GS2U_SweepWarriorTrialSuccess", "{\"m_record\": 1, \"m_cur\": 2, \"m_coin\": 400}");
            Assert.Equal("Stage 2", GameFixture.Label(panel, List + "2/Value"));
            Assert.Equal("1/2", GameFixture.Label(panel, List + "0/Value"));
            Assert.Equal("Ember Drake", GameFixture.Label(panel, Info + "BOSSname"));
            Assert.Null(panel.transform.Find(Info + "Info/Reward/101"));
            Assert.NotNull(panel.transform.Find(Info + "Info/Reward/30001"));

            int begin = m_game.Count("recv U2GS_BeginWarriorTrial ");
            GameFixture.Click(panel, "Anchor/Offset/ListPanel1/Atrribute/btnCheckPoint");
            m_game.Received("U2GS_BeginWarriorTrial", begin);
            // The lobby is gone only after a short wait following the begin request.
            m_game.Wait(0.1f);
            Assert.Null(UIManager.Instance.FindUISceneByType<BraveTrialsPanel>());

            // Opened again, the lobby asks for the trial's state again.
            init = m_game.Count("recv U2GS_WarriorTrialInit ");
            BraveTrialsPanel.Open();
            m_game.Received("U2GS_WarriorTrialInit", init);
        }
    }
}
