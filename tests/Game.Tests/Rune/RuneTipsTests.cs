/*
 * Drives the rune panel, its tips popup and the remote-player rune view with rune messages sent
 * through the fixture. It then reads back labels, arrow colors and the messages the client sends.
 * Each test first closes every panel and empties RuneManager, so panels are built only from that
 * test's runes. The static import supplies RuneJson from the store tests.
 */
using Common;
using Rune;
using UnityEngine;
using Xunit;
using static Game.Tests.Rune.RuneStoreTests;

namespace Game.Tests.Rune
{
    [Collection("Game")]
    public class RuneTipsTests
    {
        readonly GameFixture m_game;

        public RuneTipsTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            RuneManager.Instance.UninitializeData();
        }

        [Fact]
        public void ATipShowsTheRuneAndItsSuitAndMeltsIt()
        {
            m_game.Send("GS2U_RuneGrid", "{\"m_ownerID\": 1, \"m_cur\": 8, \"m_max\": 10}");
            m_game.Send("GS2U_RuneInfoList", "{\"m_runeList\": [" + RuneJson(61, 0, 1002, 2, 40, 3) + "]}");
            RunePanel panel = RunePanel.Open();
            m_game.Wait(1);
            GameObject cell = panel.transform.Find("BgBag/Grid").GetChild(0).gameObject;
            // The tips are looked for only after a second click on the same first bag cell.
            UICamera.Click(cell);
            UICamera.Click(cell);

            RuneTips tips = GameFixture.Panel<RuneTips>();
            Assert.Equal("Blue Rune", GameFixture.Label(tips, "Top/Name"));
            Assert.Equal("3", GameFixture.Label(tips, "Top/Level"));
            Assert.Equal("10", GameFixture.Label(tips, "EquipForce/Force"));
            var rows = tips.transform.Find("Attribute").GetComponentsInChildren<UILabel>();
            Assert.Contains(rows, l => l.text == "2件");
            Assert.Contains(rows, l => l.text == "200");

            // The count taken before the click is the baseline that Received checks the melt's
            // U2GS_RuneEmbedOff against; melting also switches the panel to its Melt tab and
            // closes the tips.
            int offs = m_game.Count("recv U2GS_RuneEmbedOff");
            GameFixture.Click(tips, "BtnMelt");
            m_game.Received("U2GS_RuneEmbedOff", offs);
            Assert.True(panel.transform.Find("Tab/Melt").GetComponent<UIToggle>().value);
            Assert.Null(UIManager.Instance.FindUISceneByType<RuneTips>());
        }

        [Fact]
        public void ABagCellPointsUpForAStrongerRuneAndDownForAWeaker()
        {
            m_game.Send("GS2U_RuneGrid", "{\"m_ownerID\": 1, \"m_cur\": 8, \"m_max\": 10}");
            // Against rune 71 on the role (value 50), the bag holds runes of the same id with
            // values 80, 20 and 50; the one equal in value is expected to show no arrow.
            m_game.Send("GS2U_RuneInfoList", "{\"m_runeList\": [" + RuneJson(71, 1, 1001, 1, 50) + ", " + RuneJson(72, 0, 1001, 1, 80) + ", " +
                RuneJson(73, 0, 1001, 1, 20) + ", " + RuneJson(74, 0, 1001, 1, 50) + "]}");
            RunePanel panel = RunePanel.Open();
            m_game.Wait(1);
            Transform grid = panel.transform.Find("BgBag/Grid");
            UISprite stronger = grid.GetChild(0).Find("SpArrow").GetComponent<UISprite>();
            UISprite weaker = grid.GetChild(1).Find("SpArrow").GetComponent<UISprite>();
            Assert.Equal(Color.green, stronger.color);
            Assert.Equal(Color.red, weaker.color);
            Assert.False(grid.GetChild(2).Find("SpArrow").gameObject.activeSelf);
        }

        [Fact]
        public void AnotherPlayersPetRunesShowWithoutButtons()
        {
            m_game.Send("GS2U_RPRuneInfoList", "{\"m_targetRoleID\": 77, \"m_runeList\": [" + RuneJson(81, 2, 1003, 3, 500, 2) + "]}");
            // With rune 81 at position 2, only RuneItem2 is filled in the view, while slot 0 stays
            // hidden.
            RemotePlayerRunePanel remote = RemotePlayerRunePanel.OpenWithPet(2, 0);
            m_game.Wait(1);
            Assert.False(remote.transform.Find("RuneItem0").gameObject.activeSelf);
            Assert.Equal("LV.2", GameFixture.Label(remote, "RuneItem2/LblLv"));

            GameFixture.Click(remote, "RuneItem2");
            RuneTips tips = GameFixture.Panel<RuneTips>();
            Assert.Equal("Gold Rune", GameFixture.Label(tips, "Top/Name"));
            // Tips opened from another player's runes leave out the melt button.
            Assert.False(tips.transform.Find("BtnMelt").gameObject.activeSelf);
        }
    }
}
