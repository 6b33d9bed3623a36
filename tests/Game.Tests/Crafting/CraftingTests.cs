/*
 * Drives the crafting panel through the game fixture: each test fills the bag with potion 101,
 * opens the panel and reads labels and transforms by path under Detail. It then clicks Make and
 * checks the outgoing U2GS_EqupmentCombin, counting received messages before the click so that
 * only later ones are looked at. The constructor closes open panels and sets role attribute 8 to
 * 5000, so every test starts from the same properties.
 */
using Common;
using Xunit;

namespace Game.Tests.Crafting
{
    [Collection("Game")]
    public class CraftingTests
    {
        const string Detail = "Anchor/Offset/Content/MakeItems/Detail/";
        readonly GameFixture m_game;

        public CraftingTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 8, \"m_value\": 5000}]}");
        }

        /// <summary>
        /// Replaces bag container 1 with one stack of item 101 of the given count in slot 0, so the
        /// material count the panel shows follows it.
        /// </summary>
        void Bag(int potions)
        {
            m_game.Send("GS2U_ContainerGoods", "{\"m_container\": 1, \"m_goods\": [{\"m_uid\": 11, \"m_id\": 101, \"m_count\": " + potions + ", \"m_index\": 0}]}");
        }

        [Fact]
        public void ARecipeShowsWhatItNeedsAndIsMade()
        {
            Bag(5);
            ResourceMakePanel panel = ResourceMakePanel.Open();
            m_game.Wait(0.5f);
            // With 5 in the bag and 3 needed the label reads 5/3, and the get button stays at
            // scale zero.
            Assert.Equal("5/3", GameFixture.Label(panel, Detail + "NeedMaterial/0/GoodsNode(Clone)/Num"));
            Assert.Equal("100", GameFixture.Label(panel, Detail + "NeedMoney/0/Num"));
            Assert.Equal(UnityEngine.Vector3.zero, panel.transform.Find(Detail + "NeedMaterial/0/GetBtn").localScale);

            int makes = m_game.Count("recv U2GS_EqupmentCombin");
            GameFixture.Click(panel, Detail + "MakeButton");
            // The request names recipe 1 and a null equipment list; the server's ack then plays
            // the ui/g_21 effect.
            Assert.Equal("{\"m_combinID\":1,\"m_equpmentUIDList\":null}", m_game.Received("U2GS_EqupmentCombin", makes));

            m_game.Send("GS2U_EqupmentCombinAck", "{\"m_success\": true, \"m_combinID\": 1}");
            Assert.Contains("ui/g_21", VFXManager.Instance.played);
        }

        [Fact]
        public void AShortMaterialSendsThePlayerToWhereItIsHad()
        {
            Bag(1);
            ResourceMakePanel panel = ResourceMakePanel.Open();
            m_game.Wait(0.5f);
            // One potion against the three needed turns the count red and shows the get button at
            // scale one.
            Assert.Equal(UnityEngine.Color.red, panel.transform.Find(Detail + "NeedMaterial/0/GoodsNode(Clone)/Num").GetComponent<UILabel>().color);
            Assert.Equal(UnityEngine.Vector3.one, panel.transform.Find(Detail + "NeedMaterial/0/GetBtn").localScale);
            int makes = m_game.Count("recv U2GS_EqupmentCombin");
            GameFixture.Click(panel, Detail + "MakeButton");
            Assert.Equal("Not enough materials.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            Assert.Equal("Small Potion", GameFixture.Label(GameFixture.Panel<ItemJumpPanel>(), "Name"));
            m_game.Pump();
            // After pumping, the count is the same as before the click, so a short material sends
            // no request.
            Assert.Equal(makes, m_game.Count("recv U2GS_EqupmentCombin"));
        }
    }
}
