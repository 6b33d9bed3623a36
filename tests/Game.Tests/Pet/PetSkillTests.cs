/*
 * Drives the pet skill book flow through the game fixture, acting as the server. Pets and Skill
 * build the pet list message the tests send. The replace and pool panels are then opened, and
 * their labels, colours and the requests they send back are checked. The constructor only closes
 * open panels, so each test sends its own pet list first. Skill's defaults give an unlocked active
 * skill, so passing type 2 or unlocked 0 makes a skill the panels have to pass over.
 */
using System.Linq;
using MountAndPet;
using UnityEngine;
using Xunit;

namespace Game.Tests.Pet
{
    [Collection("Game")]
    public class PetSkillTests
    {
        /// <summary>The role's pets: Fox (2) in battle with the given skills, and Wolf (3) resting.</summary>
        public static string Pets(string foxSkills, int foxStatus = 2)
        {
            // foxStatus defaults to 2, which the summary calls in battle, and the refusal test
            // passes 0. Wolf is sent with no m_status and no m_skills fields at all.
            return "{\"m_pets\": [{\"m_id\": 2, \"m_name\": \"Fox\", \"m_battleValue\": 100, \"m_status\": " + foxStatus + ", \"m_isLight\": true, \"m_skills\": [" + foxSkills + "]}, " +
                "{\"m_id\": 3, \"m_name\": \"Wolf\", \"m_battleValue\": 180, \"m_isLight\": true}]}";
        }

        /// <summary>A pet skill as the server sends it (type 1 an active skill).</summary>
        public static string Skill(int id, int level, int type = 1, int unlocked = 1)
        {
            // The unlocked flag goes out as the number 1 or 0, not as a JSON boolean.
            return "{\"m_petSkillId\": " + id + ", \"m_petSkillType\": " + type + ", \"m_petSkillIsUnlock\": " + unlocked + ", \"m_petSkillLv\": " + level + "}";
        }

        readonly GameFixture m_game;

        public PetSkillTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void ASkillBookReplacesTheChosenSkillOfTheBattlePet()
        {
            // Of these four skills, 3002 is type 2 and 3011 is locked. That leaves 3001 and 3010
            // as rows 0 and 1, and the missing row 2 is asserted below. 2101 is the item id of the
            // book passed to Open.
            m_game.Send("GS2U_PetList", Pets(Skill(3001, 3) + ", " + Skill(3002, 2, 2) + ", " + Skill(3011, 1, 1, 0) + ", " + Skill(3010, 2)));
            PetSkillReplacePanel panel = PetSkillReplacePanel.Open(2101);
            m_game.Wait(0.2f);
            Assert.Equal("Fox's skills", GameFixture.Label(panel, "Offset/Name"));
            Assert.Equal("Bites for 200 fire damage.", GameFixture.Label(panel, "Offset/List/0/Des"));
            Assert.Equal("Flame Burst", GameFixture.Label(panel, "Offset/List/1/Name"));
            Assert.Null(panel.transform.Find("Offset/List/2"));

            int before = m_game.Count("recv U2GS_UsePetSkillBook");
            // Row 1 is 3010 (Flame Burst). The confirmation names both skills, and ButtonOk sends
            // the battle pet's id 2, 3010 as the skill to forget, and the book 2101.
            GameFixture.Click(panel, "Offset/List/1/ButtonOp");
            MessageBox box = GameFixture.Panel<MessageBox>();
            Assert.Equal("Learn Iron Hide(lv.3) and let Fox forget Flame Burst (lv.2)?", GameFixture.Label(box, "Text"));
            GameFixture.Click(box, "ButtonOk");
            Assert.Equal("{\"m_petID\":2,\"m_petSkillId\":3010,\"m_itemid\":2101}", m_game.Received("U2GS_UsePetSkillBook", before));
            m_game.Wait(0.1f);
            // Once the book is used, the replace panel is expected to be gone from the UI manager.
            Assert.True(global::Common.UIManager.Instance.FindUISceneByType<PetSkillReplacePanel>() == null);
        }

        [Fact]
        public void WithoutABattlePetOrAnActiveSkillTheBookIsRefused()
        {
            // With Fox at status 0, no pet is in battle, so Open returns null and a message box
            // says why.
            m_game.Send("GS2U_PetList", Pets(Skill(3001, 3), 0));
            Assert.Null(PetSkillReplacePanel.Open(2101));
            Assert.Equal("No pet is in battle.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));

            // Panels are closed so the next Panel<MessageBox> lookup meets the second refusal, not
            // the first.
            m_game.CloseAllPanels();
            // Fox is in battle again, but its one active skill is locked and the other is type 2,
            // so nothing is left to replace.
            m_game.Send("GS2U_PetList", Pets(Skill(3001, 3, 1, 0) + ", " + Skill(3002, 2, 2)));
            Assert.Null(PetSkillReplacePanel.Open(2101));
            Assert.Equal("The pet in battle has no skill to replace.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
        }

        [Fact]
        public void ThePoolListsACategoryByQualityAndMarksThePetsOwnSkills()
        {
            m_game.Send("GS2U_PetList", Pets(Skill(3010, 2) + ", " + Skill(3002, 2, 2)));
            // The pool is fed the skill list of the battle pet that the manager took from the
            // PetList message.
            PetSkillPool pool = PetSkillPool.Open(MAndPManager.Instance.CurBattleInfo.SkillList);
            m_game.Wait(0.2f);
            Transform grid = pool.transform.Find("Anchor/SkillList/Grid");
            // Attack: Flame Burst (quality 4) before Fire Bite (3); the pet's 3010 leads on to 3011, which is marked.
            Assert.Equal(new[] { "3011", "3001" }, Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i)).Where(t => t.gameObject.activeSelf).Select(t => t.name));
            // White marks the skill that the pet's own 3010 leads on to. Grey marks the rest.
            Assert.Equal(Color.white, grid.Find("3011/Desc").GetComponent<UILabel>().color);
            Assert.Equal(Color.gray, grid.Find("3001/Desc").GetComponent<UILabel>().color);
            Assert.Equal("Burns every foe for 240.", grid.Find("3011/Desc").GetComponent<UILabel>().text);

            // Defence: only Iron Hide, left grey as the pet's own is not an active skill.
            GameFixture.Click(pool, "Anchor/Option/Def");
            // After the Def tab, the grid keeps its second cell but hides it, and 3002 is the only
            // visible entry.
            Assert.Equal("3002", grid.GetChild(0).name);
            Assert.False(grid.GetChild(1).gameObject.activeSelf);
            Assert.Equal(Color.gray, grid.Find("3002/Desc").GetComponent<UILabel>().color);
        }
    }
}
