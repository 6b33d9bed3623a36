/*
 * Checks the spirit page of the mount-and-pet panel. Opening the Spirite tab asks the server for
 * spirit info. Each GS2U_PetFairyInfo reply then redraws the progress bar, the property rows, the
 * locked marks on the skills and the skill detail text. Both replies go to the same open panel, so
 * the second also shows that the page refreshes in place.
 */
using MountAndPet;
using Xunit;

namespace Game.Tests.Pet
{
    [Collection("Game")]
    public class PetSpiritTests
    {
        readonly GameFixture m_game;

        public PetSpiritTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void TheSpiritPageShowsTheServersLevelAndItsSkills()
        {
            MAndPPanel panel = MAndPPanel.Open();
            m_game.Wait(0.2f);
            int before = m_game.Count("recv U2GS_QueryPetFairyInfo");
            GameFixture.Click(panel, "Option/Spirite");
            // The returned payload is not used. The call only checks that the query went out after
            // the tab click.
            m_game.Received("U2GS_QueryPetFairyInfo", before);

            m_game.Send("GS2U_PetFairyInfo", "{\"m_point\": 150, \"m_level\": 1}");
            // 150 points at level 1 read as 150/300, and the slider value 0.5 is 150 divided by
            // 300.
            Assert.Equal("150/300", GameFixture.Label(panel, "Spirite/Preview/Slider/Value"));
            Assert.Equal(0.5f, panel.transform.Find("Spirite/Preview/Slider").GetComponent<UISlider>().value);
            Assert.Equal("Attack", GameFixture.Label(panel, "Spirite/Property/Proper/List/0/Label"));
            Assert.Equal("50", GameFixture.Label(panel, "Spirite/Property/Proper/List/0/Value"));
            Assert.Equal("5%", GameFixture.Label(panel, "Spirite/Property/Proper/List/1/Value"));
            Assert.False(panel.transform.Find("Spirite/Property/Skill/List/0/Hide").gameObject.activeSelf);
            // At level 1, skill row 0 is open and row 1 still shows its Hide mark. Its detail says
            // level 2 opens it.
            Assert.True(panel.transform.Find("Spirite/Property/Skill/List/1/Hide").gameObject.activeSelf);

            GameFixture.Click(panel, "Spirite/Property/Skill/List/1");
            SkillDetailPanel detail = GameFixture.Panel<SkillDetailPanel>();
            Assert.Equal("Spirit Wrath", GameFixture.Label(detail, "Name"));
            Assert.Equal("Lv2 opens it", GameFixture.Label(detail, "Info"));

            // At the top level the bar aims at the level's own points, and every skill is open.
            m_game.Send("GS2U_PetFairyInfo", "{\"m_point\": 300, \"m_level\": 2}");
            // At level 2, the bar's target is 300, so 300 points fill it.
            Assert.Equal("300/300", GameFixture.Label(panel, "Spirite/Preview/Slider/Value"));
            Assert.False(panel.transform.Find("Spirite/Property/Skill/List/1/Hide").gameObject.activeSelf);
            GameFixture.Click(panel, "Spirite/Property/Skill/List/1");
            Assert.Equal("Open", GameFixture.Label(GameFixture.Panel<SkillDetailPanel>(), "Info"));
        }
    }
}
