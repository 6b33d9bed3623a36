/*
 * Checks the guild technology tree and the wine bottle object. Opening the tree asks for the skill
 * list, which a reply rule answers. The tests then read levels and costs, click a node for its
 * detail and send an upgrade. The wine object asks for bottle info and opens the drink panel when
 * the role is in a guild. Without a guild it shows a message instead.
 */
using Common;
using Guild;
using PelnoTra;
using UniScene;
using Network.Messages;
using UnityEngine;
using Xunit;

namespace Game.Tests.Guild
{
    [Collection("Game")]
    public class GuildTechTests
    {
        readonly GameFixture m_game;

        public GuildTechTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void TheTechTreeShowsLevelsAndUpgradesANode()
        {
            // The request and the reply use the same message type name.
            m_game.Reply("on guild_technologic_skill_list send guild_technologic_skill_list {\"m_skillList\": [{\"m_skillid\": 101, \"m_skillLevel\": 1}]}");
            int asks = m_game.Count("recv guild_technologic_skill_list");
            GuildTechTree tree = GuildTechTree.Open();
            m_game.Received("guild_technologic_skill_list", asks);
            m_game.Pump();

            // Skill 101 is at level 1 of 2 and skill 102 at 0 of 1. Skill 102 still shows its Add
            // button, and the 101_102 link is white.
            Assert.Equal("1/2", GameFixture.Label(tree, "Group/101/Num"));
            Assert.Equal("Cost: 200 guild resources", GameFixture.Label(tree, "Group/101/Stuff"));
            Assert.Equal("0/1", GameFixture.Label(tree, "Group/102/Num"));
            Assert.True(tree.transform.Find("Group/102/Add").gameObject.activeSelf);
            Assert.Equal(Color.white, tree.transform.Find("Link/101_102").GetComponent<UISprite>().color);

            GameFixture.Click(tree, "Group/101");
            Assert.Equal("Attack +1%", GameFixture.Label(tree, "Info/Detail/Panel/Label"));

            int ups = m_game.Count("recv U2GS_UpLevelTechnologicSkillLevel");
            GameFixture.Click(tree, "Group/102/Add");
            Assert.Equal("{\"m_skillid\":102}", m_game.Received("U2GS_UpLevelTechnologicSkillLevel", ups));
        }

        [Fact]
        public void AWineObjectOpensTheDrinkPanelWhichResetsAndDrinks()
        {
            m_game.Reply("on guild_winebottle_info send guild_winebottle_info {\"m_openWinebottleNumber\": 2, \"m_resetMoney\": 20, \"m_currentBottleIndex\": 1, " +
                "\"m_currentDrinkIndex\": 0, \"m_remainWineBottleNumber\": 2, \"m_remainBenifitNumber\": 1}");
            // The object with id 801 is built in code rather than found in the scene, and it is
            // destroyed at the end of the test.
            var wine = new GameObject("wine").AddComponent<UseableObject>();
            wine.Initialize(new RoleLoader.MissObjInfo { m_id = 801 });
            Assert.True(wine.IfCanGetItem());

            int asks = m_game.Count("recv guild_winebottle_info");
            // The first PreHandle returns false and asks for bottle info. The drink panel opens
            // once the reply arrives.
            Assert.False(wine.PreHandle());
            m_game.Received("guild_winebottle_info", asks);
            m_game.Pump();

            GuildTechDrink drink = GameFixture.Panel<GuildTechDrink>();
            Assert.Equal("Bottles left: 2", GameFixture.Label(drink, "ping"));
            Assert.Equal("150", GameFixture.Label(drink, "Content/Panel/0/Exp/Label"));
            Assert.True(drink.transform.Find("Content/Panel/2/Bind").gameObject.activeSelf);
            Assert.False(drink.transform.Find("Content/Panel/4").gameObject.activeSelf);

            // Reset first asks for confirmation, quoting the m_resetMoney of 20. Only OK sends the
            // reset.
            GameFixture.Click(drink, "ButtonUpdate");
            MessageBox box = GameFixture.Panel<MessageBox>();
            Assert.Equal("Reset the wine bottles for 20 bound diamonds?", GameFixture.Label(box, "Text"));
            int resets = m_game.Count("recv U2GS_guild_resetWinebottle");
            GameFixture.Click(box, "ButtonOk");
            m_game.Received("U2GS_guild_resetWinebottle", resets);

            // The drink button sets IsUIDrink. The next PreHandle then returns true and clears the
            // flag.
            GameFixture.Click(drink, "ButtonDrink");
            Assert.True(GuildManager.Instance.IsUIDrink);
            Assert.True(wine.PreHandle());
            Assert.False(GuildManager.Instance.IsUIDrink);
            UnityEngine.Object.Destroy(wine.gameObject);
        }

        [Fact]
        public void WithoutAGuildTheWineIsRefused()
        {
            // Setting attribute 5 to 0 takes the role out of guild 501. The finally block sends
            // the full role again to restore it.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 5, \"m_value\": 0}]}");
            try
            {
                var wine = new GameObject("wine").AddComponent<UseableObject>();
                wine.Initialize(new RoleLoader.MissObjInfo { m_id = 801 });
                // Refused at once with a message: no bottle info is awaited and no drink panel
                // opens.
                Assert.False(wine.PreHandle());
                Assert.Equal("Join a guild first.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
                Assert.Null(UIManager.Instance.FindUISceneByType<GuildTechDrink>());
                UnityEngine.Object.Destroy(wine.gameObject);
            }
            finally
            {
                m_game.Send("GS2U_RoleProperties", GameFixture.Role);
            }
        }
    }
}
