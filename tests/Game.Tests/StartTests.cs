/*
 * Checks what the shared fixture leaves in place once the program has started. It then follows one
 * panel from opening to closing on a click, and checks that GameObjectPool caches one pool per
 * name.
 */
using Common;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class StartTests
    {
        readonly GameFixture m_game;

        public StartTests(GameFixture game)
        {
            m_game = game;
        }

        [Fact]
        public void TheProgramStartsConnectedWithItsRoot()
        {
            Assert.Contains("connect", m_game.serverLog.ToString());
            Assert.NotNull(PelnoTra.LPersistentData.props);
            Assert.NotNull(Root.root.Find("UIRoot"));
        }

        [Fact]
        public void APanelOpensFromItsPrefabAndClosesOnAClick()
        {
            int entered = 0;
            // The enter callback only counts its calls, so the test can see it ran exactly once
            // for the click.
            HelpConfirmPanel panel = HelpConfirmPanel.Open(go => entered++, null);
            m_game.Wait(0.1f);

            Assert.Same(panel, UIManager.Instance.FindUISceneByType<HelpConfirmPanel>());
            Assert.Equal("Enter", GameFixture.Label(panel, "Anchor/Offset/Enter/Text"));
            Assert.Equal("Help a friend", GameFixture.Label(panel, "Anchor/Offset/Help/Text"));

            GameFixture.Click(panel, "Anchor/Offset/Enter");
            Assert.Equal(1, entered);
            Assert.Null(UIManager.Instance.FindUISceneByType<HelpConfirmPanel>());
            m_game.Wait(0.1f);
            // Unity destroys the closed panel later in the frame, so the panel compares equal to
            // null only after the short wait.
            Assert.True(panel == null);
        }

        [Fact]
        public void GameObjectPoolGivesOnePoolPerNameUnderItsRoot()
        {
            SpawnPool a = GameObjectPool.Instance.GetPool("Effects");
            Assert.Same(a, GameObjectPool.Instance.GetPool("Effects"));
            Assert.NotSame(a, GameObjectPool.Instance.GetPool("Models"));
            Assert.Same(Root.root.Find("[GameObjectPool]"), a.transform.parent);
        }
    }
}
