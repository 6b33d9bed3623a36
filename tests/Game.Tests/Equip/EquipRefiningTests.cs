/*
 * Exercises the equipment refining page. The server's refine info sets each slot's level, and the
 * bag's Iron Ore decides whether a refine or a one-key refine is sent; a short material opens the
 * item jump panel instead of sending. The constructor clears the manager's refine list before
 * sending the levels, so each test starts with slot 0 at level 2 and slot 1 at level 1.
 */
using Common;
using Xunit;

namespace Game.Tests.Equip
{
    [Collection("Game")]
    public class EquipRefiningTests
    {
        const string Page = "EquipRefining/";
        readonly GameFixture m_game;

        public EquipRefiningTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            EquipRefiningManager.Instance.equipRefines.Clear();
            m_game.Send("GS2U_EquipRefineInfo", "{\"m_refines\": [{\"m_type\": 0, \"m_level\": 2}, {\"m_type\": 1, \"m_level\": 1}]}");
        }

        /// <summary>The bag holds that much Iron Ore (201), the first two levels' material.</summary>
        void IronOre(int count)
        {
            // Replaces bag container 1 with one stack of item 201 of the given count in slot 0.
            m_game.Send("GS2U_ContainerGoods", "{\"m_container\": 1, \"m_goods\": [{\"m_uid\": 31, \"m_id\": 201, \"m_count\": " + count + ", \"m_index\": 0}]}");
        }

        [Fact]
        public void ASlotRefinesWhenItsMaterialIsEnoughAndOtherwiseShowsWhereToGetIt()
        {
            IronOre(4);
            ImprovePanel panel = ImprovePanel.Open();
            Assert.Equal("Lv.2", GameFixture.Label(panel, Page + "Parts/ScrollView/Grid/0/Level"));
            GameFixture.Click(panel, Page + "Parts/ScrollView/Grid/2");
            Assert.Equal("Helmet", GameFixture.Label(panel, Page + "ImproveInfo/Top/Name"));
            // Slot 2 is chosen by clicking its grid entry; 4 ore against the 2 needed reads 4/2.
            Assert.Equal("4/2", GameFixture.Label(panel, Page + "Cost/MaterialOne/Num"));

            int before = m_game.Count("recv U2GS_EquipRefine ");
            GameFixture.Click(panel, Page + "ImproveBtn");
            Assert.Equal("{\"m_type\":2}", m_game.Received("U2GS_EquipRefine", before));
            // The server's info here holds only slot 2, and that slot's grid row then reads Lv.1.
            m_game.Send("GS2U_EquipRefineInfo", "{\"m_refines\": [{\"m_type\": 2, \"m_level\": 1}]}");
            Assert.Equal("Lv.1", GameFixture.Label(panel, Page + "Parts/ScrollView/Grid/2/Level"));

            // The weapon's next level takes Gold Ore, which the bag lacks.
            GameFixture.Click(panel, Page + "Parts/ScrollView/Grid/0");
            before = m_game.Count("recv U2GS_EquipRefine ");
            GameFixture.Click(panel, Page + "ImproveBtn");
            // Slot 0 is at level 2, and its next level asks for Gold Ore; without it the jump
            // panel opens, and the count left unchanged after pumping shows that no request went
            // out.
            Assert.Equal("Gold Ore", GameFixture.Label(GameFixture.Panel<ItemJumpPanel>(), "Name"));
            m_game.Pump();
            Assert.Equal(before, m_game.Count("recv U2GS_EquipRefine "));
        }

        [Fact]
        public void OneKeyRefiningChecksTheMaterialForEverySlotAtTheLowestLevel()
        {
            IronOre(10);
            ImprovePanel panel = ImprovePanel.Open();
            int before = m_game.Count("recv U2GS_EquipRefineOneKey");
            GameFixture.Click(panel, Page + "oneKeyImproveBtn");
            MessageBox box = GameFixture.Panel<MessageBox>();
            // The confirm names the total for the one-key refine, Iron Ore x12; with only 10 in
            // the bag, confirming shows the shortage instead of sending.
            Assert.Equal("Refine with Iron Ore x12 to level 1?", GameFixture.Label(box, "Text"));
            GameFixture.Click(box, "ButtonOk");
            Assert.Equal("Not enough Iron Ore.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));

            IronOre(12);
            GameFixture.Click(panel, Page + "oneKeyImproveBtn");
            GameFixture.Click(GameFixture.Panel<MessageBox>(), "ButtonOk");
            // With 12 ore the same two clicks send the one-key request.
            m_game.Received("U2GS_EquipRefineOneKey", before);

            // The result lists the six slots raised from level 0 to 1. It opens the one-key result
            // view, which names each slot (row 3 is Boots), and the lowest level becomes 1.
            m_game.Send("GS2U_EquipRefineResultOneKey", "{\"m_typeList\": [2, 3, 4, 5, 6, 7], \"m_levelOld\": 0, \"m_levelNew\": 1, \"m_code\": 10001}");
            Assert.True(panel.transform.Find(Page + "oneKeyImprovePanel").gameObject.activeSelf);
            Assert.Equal("Boots", GameFixture.Label(panel, Page + "oneKeyImprovePanel/grid/3/name"));
            Assert.Equal(1, EquipRefiningManager.Instance.GetLowestLevel());
            Assert.Equal(1, PelnoTra.LPersistentData.props.GetBaseProp<int>((global::Network.Messages.RolebaseAttribute)20048));
        }
    }
}
