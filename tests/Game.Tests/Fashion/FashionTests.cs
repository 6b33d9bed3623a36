/*
 * Walks the wardrobe panel. The constructor sends the role's properties and three owned fashions
 * with their times. The tests open the panel and pick rows, then check the outgoing wear, remove
 * and display requests. They also check how the panel redraws when the server sends the changed
 * properties back.
 */
using Common;
using Fashion;
using UnityEngine;
using Xunit;

namespace Game.Tests.Fashion
{
    [Collection("Game")]
    public class FashionTests
    {
        const string Offset = "Anchor/Offset/";
        readonly GameFixture m_game;

        public FashionTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            // A knight wearing no fashion, shown.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 12, \"m_value\": 1}, {\"m_attribute\": 16, \"m_value\": 0}, {\"m_attribute\": 18, \"m_value\": 0}, {\"m_attribute\": 19, \"m_value\": 0}]}");
            // Times are in seconds: 172800 for 5003 shows as 2 d 0 h, and 0 for 5004 shows as
            // expired.
            m_game.Send("GS2U_FashionList", "{\"m_fashions\": [{\"m_fashionID\": 5001, \"m_time\": 315360000}, {\"m_fashionID\": 5004, \"m_time\": 0}, {\"m_fashionID\": 5003, \"m_time\": 172800}]}");
        }

        [Fact]
        public void TheWardrobeWearsShowsAndHidesAFashion()
        {
            FashionPanel panel = FashionPanel.Open();
            m_game.Wait(0.1f);
            GameFixture.Click(panel, Offset + "Package/Option/8");
            // After option 8 is clicked, row 0 is the Festival Robe (5003) and row 1 the expired
            // Traveller's Coat, whose expiry is wrapped in red markup.
            Assert.Equal("Festival Robe<2 d 0 h>", GameFixture.Label(panel, Offset + "Package/List/0/Name"));
            Assert.Equal("Traveller's Coat[ff0000]<Expired>[-]", GameFixture.Label(panel, Offset + "Package/List/1/Name"));
            Assert.Equal("【Health +5%】", GameFixture.Label(panel, Offset + "Package/List/0/Porperty"));

            // An expired fashion cannot be worn.
            GameFixture.Click(panel, Offset + "Package/List/1");
            // Selecting an expired row disables the Use button's collider, so it cannot be
            // clicked.
            Assert.False(panel.transform.Find(Offset + "Package/ButtonTwo/Use").GetComponent<BoxCollider>().enabled);

            GameFixture.Click(panel, Offset + "Package/List/0");
            int before = m_game.Count("recv U2GS_OperateFashion");
            GameFixture.Click(panel, Offset + "Package/ButtonTwo/Use");
            // Use sends the selected fashion id with true; once attribute 18 comes back as 5003,
            // the preview's back marker is hidden and the button reads Take off.
            Assert.Equal("{\"m_fashionID\":5003,\"m_flag\":true}", m_game.Received("U2GS_OperateFashion", before));
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 18, \"m_value\": 5003}]}");
            Assert.False(GameFixture.Shown(panel, Offset + "Preview/BagTag/8/Back"));
            Assert.Equal("Take off", GameFixture.Label(panel, Offset + "Package/ButtonTwo/Use/Name"));

            // A second click on the row, after the cool-down, shows its tip.
            m_game.Wait(2.1f);
            GameFixture.Click(panel, Offset + "Package/List/0");
            Assert.Equal("2 d 0 h", GameFixture.Label(GameFixture.Panel<FashionTips>(), "Time"));

            before = m_game.Count("recv U2GS_IsDisplayFashion");
            GameFixture.Click(panel, Offset + "ButtonHide");
            // Hide sends flag 1; when attribute 19 returns as 1, the Show toggle and the preview's
            // back marker are shown.
            Assert.Equal("{\"m_flag\":1}", m_game.Received("U2GS_IsDisplayFashion", before));
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 19, \"m_value\": 1}]}");
            Assert.True(GameFixture.Shown(panel, Offset + "ButtonHide/Show"));
            Assert.True(GameFixture.Shown(panel, Offset + "Preview/BagTag/8/Back"));

            before = m_game.Count("recv U2GS_OperateFashion");
            GameFixture.Click(panel, Offset + "Package/ButtonTwo/Reset");
            // Reset sends the worn id 5003 with false.
            Assert.Equal("{\"m_fashionID\":5003,\"m_flag\":false}", m_game.Received("U2GS_OperateFashion", before));
        }

        [Fact]
        public void TheWardrobeBonusGrowsWithTheFashionsOwned()
        {
            FashionPanel panel = FashionPanel.Open();
            m_game.Wait(0.1f);
            GameFixture.Click(panel, Offset + "ShowProperty");
            // Carriage returns are stripped so that the text compares the same whatever line
            // endings it uses.
            Assert.Equal("Fashions owned: 2\nAttack   +200\nDefence   +100\nHealth   +50%\n", GameFixture.Label(GameFixture.Panel<ViewPropertiesPanel>(), "Text").Replace("\r", ""));
        }
    }
}
