/*
 * Runs the duel countdown and then the result display on the game's tick, checking the shown
 * number, the last event sound and when the panel closes. The panel logic is reached through
 * PanelLogicManager, and setting its countdown or its result is what opens the CountDownPanel.
 */
using Common;
using Xunit;

namespace Game.Tests.Duel
{
    [Collection("Game")]
    public class CountDownTests
    {
        const string Offset = "Anchor/Offset/";
        readonly GameFixture m_game;

        public CountDownTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        static CountDownPanelLogic Logic
        {
            get { return PanelLogicManager.Instance.countDownPanelLogic; }
        }

        [Fact]
        public void TheDuelCountsDownEachSecondWithItsSoundThenShowsTheResultForFiveSeconds()
        {
            // The duel (outside this client) starts the countdown; the game's tick runs it.
            Logic.SetCountDown(true, DuelCountDownState.Undefine, 8);
            CountDownPanel panel = GameFixture.Panel<CountDownPanel>();
            // The countdown starts at 5 with the sound for 5 and steps down by one each second;
            // after about five seconds CombatStart plays, the finish flag is set and the panel is
            // gone.
            Assert.Equal("5", GameFixture.Label(panel, Offset + "Num"));
            Assert.Equal(EventSound.TEvent.CombatStartCountdown_5, EventSound.last);
            m_game.Wait(1.05f, 0.05f);
            Assert.Equal("4", GameFixture.Label(panel, Offset + "Num"));
            Assert.Equal(EventSound.TEvent.CombatStartCountdown_4, EventSound.last);
            m_game.Wait(3.05f, 0.05f);
            Assert.Equal(EventSound.TEvent.CombatStartCountdown_1, EventSound.last);
            m_game.Wait(1.1f, 0.05f);
            Assert.Equal(EventSound.TEvent.CombatStart, EventSound.last);
            Assert.True(Logic.IsDuelCountdownTimeFinish);
            Assert.Null(UIManager.Instance.FindUISceneByType<CountDownPanel>());

            Logic.DuelResultShow = 1;
            panel = GameFixture.Panel<CountDownPanel>();
            Assert.Equal("Victory", GameFixture.Label(panel, Offset + "Result"));
            Assert.Equal(EventSound.TEvent.CombatSccess, EventSound.last);
            // While a result is showing, assigning another value does not replace it: after
            // setting 7 the value still reads 1.
            Logic.DuelResultShow = 7;
            Assert.Equal(1, Logic.DuelResultShow);
            // The result is still shown at 4.5 s, and by about 5.2 s it is reset to -1 and the
            // panel is closed.
            m_game.Wait(4.5f);
            Assert.NotNull(UIManager.Instance.FindUISceneByType<CountDownPanel>());
            m_game.Wait(0.7f);
            Assert.Equal(-1, Logic.DuelResultShow);
            Assert.Null(UIManager.Instance.FindUISceneByType<CountDownPanel>());
        }
    }
}
