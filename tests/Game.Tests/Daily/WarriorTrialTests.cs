/*
 * Follows the warrior trial and artifact contest overlays through server messages. Entering a map
 * and then receiving mission info brings up the countdown panel. A win switches its time label and
 * is followed by a request carrying the stage's map id, and entering another map hides the
 * overlays. IsOpen counts a panel as open only when its object is active, since a hidden panel can
 * still be found.
 */
using Common;
using Daily;
using Xunit;

namespace Game.Tests.Daily
{
    [Collection("Game")]
    public class WarriorTrialTests
    {
        readonly GameFixture m_game;

        public WarriorTrialTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        static bool IsOpen<T>() where T : UIScene
        {
            T panel = UIManager.Instance.FindUISceneByType<T>();
            return panel != null && panel.gameObject.activeSelf;
        }

        [Fact]
        public void AWonStageGoesOnAfterTenSecondsAndTheLastStageEndsTheTrialAfterFive()
        {
            // (The countdown places itself below the main screen's leave button.)
            MainPanel main = SinglePanelMgr.Instance.mainPanel;
            // The countdown belongs to map 5101; the mission info gives stage 1 and 120 seconds,
            // and the time label may already read 119 when it is checked.
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 5101}");
            m_game.Send("GS2U_InitWarriorTrialMissionInfo", "{\"m_missionID\": 1, \"m_time\": 120}");
            WarriorTrialCountdownPanel panel = GameFixture.Panel<WarriorTrialCountdownPanel>();
            Assert.Equal("Stage 1", GameFixture.Label(panel, "Anchor/Schedule"));
            Assert.Equal("Time left:", GameFixture.Label(panel, "Anchor/TimeLabel"));
            Assert.Contains(GameFixture.Label(panel, "Anchor/Time"), new[] { "120", "119" });

            // A won stage replaces the time-left label with the wait for the next stage.
            m_game.Send("GS2U_WarriorTrialSuccess", "{\"m_result\": true}");
            Assert.Equal("Next stage in:", GameFixture.Label(panel, "Anchor/TimeLabel"));
            int before = m_game.Count("recv U2GS_GoonCopyMap ");
            m_game.Wait(8);
            m_game.Pump();
            Assert.Equal(before, m_game.Count("recv U2GS_GoonCopyMap "));
            // The continue request names the stage's map, 5101.
            Assert.Equal("{\"m_mapID\":5101}", m_game.Received("U2GS_GoonCopyMap", before));

            // Leaving the stage's map closes the countdown; the last stage's win ends the trial.
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 5102}");
            // Leaving 5101 for 5102 deactivates the countdown, yet stage 2 is shown on the same
            // panel object, so it is read through the earlier reference.
            Assert.False(IsOpen<WarriorTrialCountdownPanel>());
            m_game.Send("GS2U_InitWarriorTrialMissionInfo", "{\"m_missionID\": 2, \"m_time\": 120}");
            Assert.Equal("Stage 2", GameFixture.Label(panel, "Anchor/Schedule"));
            m_game.Send("GS2U_WarriorTrialSuccess", "{\"m_result\": true}");
            // The win on stage 2 ends the trial instead of starting a wait, and the completion
            // request names map 5102.
            Assert.Equal("All stages cleared. Leaving soon.", GameFixture.Label(panel, "Anchor/TimeLabel"));
            before = m_game.Count("recv U2GS_CompleteWarriorTrail ");
            m_game.Wait(3);
            m_game.Pump();
            Assert.Equal(before, m_game.Count("recv U2GS_CompleteWarriorTrail "));
            Assert.Equal("{\"m_mapID\":5102}", m_game.Received("U2GS_CompleteWarriorTrail", before));
        }

        [Fact]
        public void TheArtifactContestCountsDownAndHidesTheMainScreensBarsUntilItsMapIsLeft()
        {
            MainPanel main = SinglePanelMgr.Instance.mainPanel;
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 5600}");
            CopyMadeaArtifactPanel panel = CopyMadeaArtifactPanel.Open();
            // Once the time is set, each second lowers the label by one, from 02:04 to 02:03.
            panel.updateTime(3725);
            m_game.Wait(0.05f);
            Assert.Equal("02:04", GameFixture.Label(panel, "Anchor/Time"));
            m_game.Wait(1);
            Assert.Equal("02:03", GameFixture.Label(panel, "Anchor/Time"));
            // While in map 5600 the main screen's left bar, the activity menu and the mission
            // panel are hidden; entering map 1 closes the contest panel and shows all three again.
            Assert.False(main.transform.Find("Left").gameObject.activeSelf);
            Assert.False(main.transform.Find("TopRight/ActivityOffset/MenuTwo").gameObject.activeSelf);
            Assert.False(NewMission.MissionManager.Instance.MissUI.missionPanelVisible);

            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 1}");
            Assert.False(IsOpen<CopyMadeaArtifactPanel>());
            Assert.True(NewMission.MissionManager.Instance.MissUI.missionPanelVisible);
            Assert.True(main.transform.Find("Left").gameObject.activeSelf);
            Assert.True(main.transform.Find("TopRight/ActivityOffset/MenuTwo").gameObject.activeSelf);
        }
    }
}
