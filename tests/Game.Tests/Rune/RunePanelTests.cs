/*
 * Tests the rune panel: equipping on the role and on a pet, slots locked by level or VIP, melting
 * and casting. RuneJson comes from RuneStoreTests. The constructor resets the rune manager and
 * sends a grid of 8 of 10 for owner IDs 0 and 1. Open sends the rune list, opens the panel and
 * waits a second. Bag, Tab and PutToMelt click through the panel by path, with bag cells taken by
 * child index. Tests that change role properties send new values, and only the level test restores
 * GameFixture.Role.
 */
using Common;
using Rune;
using UnityEngine;
using Xunit;
using static Game.Tests.Rune.RuneStoreTests;

namespace Game.Tests.Rune
{
    [Collection("Game")]
    public class RunePanelTests
    {
        readonly GameFixture m_game;

        public RunePanelTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            // The manager's data is reset before the grid messages, so each test starts from the
            // runes it sends.
            RuneManager.Instance.UninitializeData();
            m_game.Send("GS2U_RuneGrid", "{\"m_ownerID\": 0, \"m_cur\": 8, \"m_max\": 10}");
            m_game.Send("GS2U_RuneGrid", "{\"m_ownerID\": 1, \"m_cur\": 8, \"m_max\": 10}");
        }

        RunePanel Open(params string[] runes)
        {
            m_game.Send("GS2U_RuneInfoList", "{\"m_runeList\": [" + string.Join(", ", runes) + "]}");
            RunePanel panel = RunePanel.Open();
            m_game.Wait(1);
            return panel;
        }

        static GameObject Bag(RunePanel panel, int i)
        {
            return panel.transform.Find("BgBag/Grid").GetChild(i).gameObject;
        }

        static void Tab(RunePanel panel, string name)
        {
            GameFixture.Click(panel, "Tab/" + name);
        }

        /// <summary>On the melt page, puts bag cell 0 in as the target and cell 1 as its material.</summary>
        static void PutToMelt(RunePanel panel)
        {
            Tab(panel, "Melt");
            // A bag cell is selected and BtnFR puts it in. The first goes in as the target, the
            // second as material, which matches the melt request's target 31 and material [32].
            UICamera.Click(Bag(panel, 0));
            GameFixture.Click(panel, "BgBag/BtnFR");
            UICamera.Click(Bag(panel, 1));
            GameFixture.Click(panel, "BgBag/BtnFR");
        }

        [Fact]
        public void EquippingOnTheRoleTakesOffTheRuneItReplaces()
        {
            RunePanel panel = Open(RuneJson(1, 0, 1001, 1, 90), RuneJson(2, 0, 1002, 2, 40), RuneJson(3, 1, 1001, 1, 30));
            Assert.Equal("LV.1", GameFixture.Label(panel, "Pages/Player/LeftRuneItem1/LblLv"));
            Assert.Equal("Opens at level 40", GameFixture.Label(panel, "Pages/Player/LeftRuneItem4/SpLocked/Label"));
            Assert.Equal("Opens at VIP 3", GameFixture.Label(panel, "Pages/Player/LeftRuneItem5/SpLocked/Label"));
            // Slot 4 waits for level 40 and slot 5 for VIP 3, while slot 3 is open.
            Assert.False(panel.transform.Find("Pages/Player/LeftRuneItem3/SpLocked").gameObject.activeSelf);

            UICamera.Click(Bag(panel, 0));
            int offs = m_game.Count("recv U2GS_RuneEmbedOff"), ons = m_game.Count("recv RuneEmbedOn");
            GameFixture.Click(panel, "BgBag/BtnXQ");
            // Equipping bag cell 0 (rune 1) first takes off rune 3, then sends rune 1 on for
            // target 1, the owner id of the second grid.
            Assert.Equal("{\"m_runeUIDs\":[3]}", m_game.Received("U2GS_RuneEmbedOff", offs));
            Assert.Equal("{\"m_runeUIDs\":[1],\"m_targetID\":1}", m_game.Received("RuneEmbedOn", ons));

            GameFixture.Click(panel, "BgBag/BtnQBXX");
            // Take-all-off sends rune 3 again as the second EmbedOff. The state is unchanged
            // because no server reply was sent.
            Assert.Equal("{\"m_runeUIDs\":[3]}", m_game.Received("U2GS_RuneEmbedOff", offs + 1));
            GameFixture.Click(panel, "BgBag/BtnTJXQ");
            // Put-all-on sends the two bag runes together to target 1.
            Assert.Equal("{\"m_runeUIDs\":[1,2],\"m_targetID\":1}", m_game.Received("RuneEmbedOn", ons + 1));
        }

        [Fact]
        public void ALevelUpOpensTheNextSlot()
        {
            // The finally block sends GameFixture.Role even if an assert fails, so the level
            // change made here does not carry over.
            try
            {
                RunePanel panel = Open(RuneJson(1, 0, 1001));
                Assert.True(panel.transform.Find("Pages/Player/LeftRuneItem4/SpLocked").gameObject.activeSelf);
                // The property is set to 40, the value in slot 4's "Opens at level 40" label.
                m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 3, \"m_value\": 40}]}");
                // The panel is closed and reopened to draw the slots again. Open() with no
                // arguments sends an empty rune list.
                UIManager.Instance.CloseScene(panel, true);
                m_game.Wait(0.1f);
                panel = Open();
                Assert.False(panel.transform.Find("Pages/Player/LeftRuneItem4/SpLocked").gameObject.activeSelf);
                Assert.True(panel.transform.Find("Pages/Player/LeftRuneItem5/SpLocked").gameObject.activeSelf);
            }
            finally
            {
                m_game.Send("GS2U_RoleProperties", GameFixture.Role);
            }
        }

        [Fact]
        public void APetWearsPetRunesInItsOwnSlots()
        {
            m_game.Send("GS2U_PetList", "{\"m_pets\": [{\"m_id\": 2, \"m_name\": \"Fox\", \"m_icon\": 1, \"m_quality\": 2, \"m_battleValue\": 100, \"m_status\": 2, \"m_isLight\": true}]}");
            RunePanel panel = Open(RuneJson(21, 0, 1003, 3, 500));
            Tab(panel, "Pet");
            // Both the page tab and the bag's pet tab are clicked before pet rune 21 is picked.
            GameFixture.Click(panel, "BgBag/TabPet");
            m_game.Wait(0.5f);
            // The pet page has its own slots: 3 open and 4 locked.
            Assert.False(panel.transform.Find("Pages/Pet/LeftRuneItem3/SpLocked").gameObject.activeSelf);
            Assert.True(panel.transform.Find("Pages/Pet/LeftRuneItem4/SpLocked").gameObject.activeSelf);

            UICamera.Click(Bag(panel, 0));
            int ons = m_game.Count("recv RuneEmbedOn");
            GameFixture.Click(panel, "BgBag/BtnXQ");
            // The target is the pet's m_id, 2.
            Assert.Equal("{\"m_runeUIDs\":[21],\"m_targetID\":2}", m_game.Received("RuneEmbedOn", ons));
        }

        [Fact]
        public void MeltingShowsTheLevelItReachesAndItsCost()
        {
            // Property 8 is set to 1000 before the melt is priced at 20.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 8, \"m_value\": 1000}]}");
            RunePanel panel = Open(RuneJson(31, 0, 1001, 1, 50, 1), RuneJson(32, 0, 1002, 2, 40, 2, 50), RuneJson(33, 0, 1003));
            PutToMelt(panel);

            // The progress reads 0 now plus 112 in green, out of 100. The rows show level 1 ▶ 2
            // and value 50 ▶ 75.
            Assert.Equal("0[00ff00](+112)[-]/100", GameFixture.Label(panel, "Pages/Melt/SpProgress/Label"));
            Assert.Equal("20", GameFixture.Label(panel, "Pages/Melt/LblCost"));
            Assert.Equal("1[00ff00]▶2[-]", GameFixture.Label(panel, "Pages/Melt/SpAtt/AttItem0/LblValue"));
            Assert.Equal("50[00ff00]▶75[-]", GameFixture.Label(panel, "Pages/Melt/SpAtt/AttItem1/LblValue"));

            int melts = m_game.Count("recv U2GS_RuneMelt");
            GameFixture.Click(panel, "Pages/Melt/BtnDo");
            // Only runes 31 and 32 go in. Rune 33 stays in the bag.
            Assert.Equal("{\"m_targetRuneUID\":31,\"m_materialUIDS\":[32]}", m_game.Received("U2GS_RuneMelt", melts));
        }

        [Fact]
        public void MeltingWithoutTheGoldIsRefused()
        {
            // The same property, now 10, makes the melt refused with a message. After Pump, no
            // melt request has been sent.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 8, \"m_value\": 10}]}");
            RunePanel panel = Open(RuneJson(41, 0, 1001), RuneJson(42, 0, 1002, 2, 40, 2, 50));
            PutToMelt(panel);
            int melts = m_game.Count("recv U2GS_RuneMelt");
            GameFixture.Click(panel, "Pages/Melt/BtnDo");
            Assert.Equal("Not enough gold.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            m_game.Pump();
            Assert.Equal(melts, m_game.Count("recv U2GS_RuneMelt"));
        }

        [Fact]
        public void CastingRollsAPropertyToKeepOrRevert()
        {
            // Rune 51 carries two random properties with index numbers 1 and 2. Material 52
            // carries one.
            string withRandom = "{\"m_runeUID\": 51, \"m_pos\": 0, \"m_runeID\": 1001, \"m_level\": 1, \"m_baseProps\": [{\"m_prop\": 1, \"m_value\": 50}], " +
                "\"m_randProps\": [{\"m_prop\": {\"m_prop\": 2, \"m_value\": 10}, \"m_indexNumber\": 1}, {\"m_prop\": {\"m_prop\": 3, \"m_value\": 20}, \"m_indexNumber\": 2}]}";
            string material = "{\"m_runeUID\": 52, \"m_pos\": 0, \"m_runeID\": 1002, \"m_level\": 1, \"m_baseProps\": [{\"m_prop\": 2, \"m_value\": 40}], " +
                "\"m_randProps\": [{\"m_prop\": {\"m_prop\": 1, \"m_value\": 5}, \"m_indexNumber\": 1}]}";
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 8, \"m_value\": 1000}]}");
            RunePanel panel = Open(withRandom, material);
            Tab(panel, "Cast");
            UICamera.Click(Bag(panel, 0));
            GameFixture.Click(panel, "BgBag/BtnFR");
            // LeftRuneItem2 is picked as the material slot before the second cell is put in.
            GameFixture.Click(panel, "Pages/Cast/LeftRuneItem2");
            UICamera.Click(Bag(panel, 1));
            GameFixture.Click(panel, "BgBag/BtnFR");
            Assert.Equal("Defence\nHealth\n", GameFixture.Label(panel, "Pages/Cast/SpAtt1/Lbl2"));
            // The cast cost is shown as 400.
            Assert.Equal("400", GameFixture.Label(panel, "Pages/Cast/LblCost"));

            // This checkbox picks the property whose request carries m_indexNumber 2: property 3,
            // valued 20, on rune 51.
            GameFixture.Click(panel, "Pages/Cast/SpAtt1/SpCB1");
            // An automatic answer to U2GS_RuneCast is set before the click. Its m_flagID 7 is what
            // the later affirm must carry.
            m_game.Reply("on U2GS_RuneCast send GS2U_RuneCastProp {\"m_flagID\": 7, \"m_oldprop\": {\"m_prop\": 3, \"m_value\": 20}, \"m_newprop\": {\"m_prop\": 3, \"m_value\": 35}}");
            int casts = m_game.Count("recv U2GS_RuneCast");
            GameFixture.Click(panel, "Pages/Cast/BtnDo");
            Assert.Equal("{\"m_targetUID\":51,\"m_materialUID\":52,\"m_indexNumber\":2}", m_game.Received("U2GS_RuneCast", casts));
            // Pump lets the cast answer arrive, which brings up the end panel.
            m_game.Pump();

            RuneCastEndPanel end = GameFixture.Panel<RuneCastEndPanel>();
            int affirms = m_game.Count("recv U2GS_RuneCastAffirm");
            // Cancel sends the affirm with m_isAffirm false and flag 7, asking to revert the
            // rolled property.
            GameFixture.Click(end, "BtnCancel");
            Assert.Equal("{\"m_flagID\":7,\"m_isAffirm\":false}", m_game.Received("U2GS_RuneCastAffirm", affirms));
        }
    }
}
