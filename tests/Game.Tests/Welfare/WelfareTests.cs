/*
 * Checks the welfare hub: which page buttons it shows, which page it opens on and how a later Open
 * call on the same panel switches pages. The constructor sends an exchange activity of type 5,
 * which the test expects to add an OperatorActivity5 button.
 */
using System.Linq;
using UnityEngine;
using Welfare;
using Xunit;

namespace Game.Tests.Welfare
{
    [Collection("Game")]
    public class WelfareTests
    {
        const string Offset = "Anchor/Offset/";
        readonly GameFixture m_game;

        public WelfareTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            m_game.Send("GS2U_OperateAct_Exchange", "{\"m_exchangeType\": 5, \"m_endTime\": 1798000000}");
        }

        [Fact]
        public void TheHubShowsAButtonForEachOpenPageAndGoesToTheAskedOne()
        {
            WelfarePanel panel = WelfarePanel.Open();
            Transform buttons = panel.transform.Find(Offset + "ChangeButton");
            // Only active buttons are compared, in child order.
            Assert.Equal(new[] { "EveryDay", "SevenDay", "MonthCard", "OperatorActivity5" },
                Enumerable.Range(0, buttons.childCount).Select(i => buttons.GetChild(i)).Where(b => b.gameObject.activeSelf).Select(b => b.name));
            Assert.Equal(Color.gray, buttons.Find("MonthCard/Label").GetComponent<UILabel>().color);
            Assert.True(GameFixture.Shown(panel, Offset + "Content/NewEveryDay"));

            // The operator's page is made from its template on first use.
            GameFixture.Click(panel, Offset + "ChangeButton/OperatorActivity5");
            // The new page is named after the activity type, and its component holds type 5.
            Assert.Equal(5, panel.transform.Find(Offset + "Content/OptAct_5").GetComponent<OperatorActivity>().type);
            Assert.False(GameFixture.Shown(panel, Offset + "Content/NewEveryDay"));

            // Opening it again goes to the asked page.
            Assert.Same(panel, WelfarePanel.Open(WelfareType.SevenDay));
            Assert.True(GameFixture.Shown(panel, Offset + "Content/SevenDay"));
            Assert.False(GameFixture.Shown(panel, Offset + "Content/OptAct_5"));
            Assert.Same(panel, WelfarePanel.Open());
            Assert.True(GameFixture.Shown(panel, Offset + "Content/NewEveryDay"));

            // Opened anew on a page, it builds its buttons and shows that page.
            m_game.CloseAllPanels();
            panel = WelfarePanel.Open(WelfareType.SevenDay);
            Assert.True(GameFixture.Shown(panel, Offset + "ChangeButton/SevenDay"));
            Assert.True(GameFixture.Shown(panel, Offset + "Content/SevenDay"));
        }
    }
}
