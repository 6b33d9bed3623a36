/*
 * Checks small UI pieces on their own: the item cell built from a table row, the timed confirm
 * panel and the manual selection panel. Each test builds the piece directly, clicks it through the
 * fixture and reads labels or callback results. The constructor closes open panels first.
 */
using Common;
using Marriage;
using System.Collections.Generic;
using Xunit;

namespace Game.Tests.Crafting
{
    [Collection("Game")]
    public class ItemCellTests
    {
        readonly GameFixture m_game;

        public ItemCellTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void AnItemCellShowsItsItemAndItsTipOnAClick()
        {
            // A cell made from an item row and a count shows that count and the Grid_2 quality
            // sprite, hides the bind mark, and opens the item tips on a click.
            GoodGrid grid = GoodGrid.Create(global::Database.Item.Get(102), 3);
            Assert.Equal("3", GameFixture.Label(grid, "Num"));
            Assert.Equal("Public/Grid_2", grid.transform.Find("Quality").GetComponent<UISprite>().spriteName);
            Assert.False(GameFixture.Shown(grid, "Bind"));
            GameFixture.Click(grid, "BG");
            Assert.Equal("Large Potion", GameFixture.Label(GameFixture.Panel<ItemTips>(), "Name"));

            // An equipment row uses the overload without a count and still opens ItemTips, while
            // item 2001 opens the pet panel instead.
            GoodGrid sword = GoodGrid.Create(global::Database.Equipment.Get(30001));
            GameFixture.Click(sword, "BG");
            Assert.Equal("Iron Sword", GameFixture.Label(GameFixture.Panel<ItemTips>(), "Name"));

            GoodGrid egg = GoodGrid.Create(global::Database.Item.Get(2001), 1);
            GameFixture.Click(egg, "BG");
            Assert.Equal("Fox Egg", GameFixture.Label(GameFixture.Panel<RechargeShowPetPanel>(), "Name"));
            // The test destroys the three cells it made so they do not stay around for later
            // tests.
            UnityEngine.Object.Destroy(grid.gameObject);
            UnityEngine.Object.Destroy(egg.gameObject);
            UnityEngine.Object.Destroy(sword.gameObject);
        }

        [Fact]
        public void AConfirmAnswersItselfWhenItsTimeIsUp()
        {
            var answers = new List<bool>();
            // A three-second confirm: after 1.5 s the OK label shows the seconds left, Yes(2), and
            // once the time is up the callback receives true without a click.
            ConfirmPanel.OpenWith("Go on?", "Yes", "No", ok => answers.Add(ok), 3, true);
            m_game.Wait(1.5f, 0.1f);
            Assert.Equal("Yes(2)", GameFixture.Label(GameFixture.Panel<ConfirmPanel>(), "BtnOk/Label"));
            m_game.Wait(2f, 0.1f);
            Assert.Equal(new[] { true }, answers);

            // The short overload is given no timer; Cancel calls back with false, which is
            // appended after the earlier true.
            ConfirmPanel panel = ConfirmPanel.OpenWith("Really?", ok => answers.Add(ok));
            GameFixture.Click(panel, "BtnCancel");
            Assert.Equal(new[] { true, false }, answers);
        }

        [Fact]
        public void ASelectionRunsTheChosenButtonThenCloses()
        {
            List<ManualSelectionPanel.Btn> buttons = null;
            // The list is passed by ref to both calls; the second call, with 2, gives a panel with
            // two buttons, and the test sets buttons[0] and buttons[1] afterwards.
            ManualSelectionPanel.CreateNewPanel(3, ref buttons);
            ManualSelectionPanel panel = ManualSelectionPanel.CreateNewPanel(2, ref buttons);
            m_game.Pump();
            Assert.Equal(2, panel.transform.Find("Anchor_Btn").childCount);
            string chosen = null;
            buttons[0].SetButton("North", go => chosen = "North");
            buttons[1].SetButton("South", go => chosen = "South");
            // Button1 is the second button, so its callback sets South; three more seconds later
            // the panel can no longer be found.
            GameFixture.Click(panel, "Anchor_Btn/Button1");
            m_game.Wait(1);
            Assert.Equal("South", chosen);
            m_game.Wait(3);
            Assert.Null(UIManager.Instance.FindUISceneByType<ManualSelectionPanel>());
        }
    }
}
