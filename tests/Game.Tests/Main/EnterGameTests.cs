using Goods;
using PelnoTra;
using Xunit;
using global::Network.Messages;

namespace Game.Tests.Main
{
    /// <summary>A game of its own, so that the main screen is seen as entering opens it, before a test closes it.</summary>
    [CollectionDefinition("Enter")]
    public class EnterCollection : ICollectionFixture<GameFixture>
    {
    }

    [Collection("Enter")]
    public class EnterGameTests
    {
        readonly GameFixture m_game;

        public EnterGameTests(GameFixture game)
        {
            m_game = game;
        }

        [Fact]
        public void TheRoleTheServerSendsIsTheRoleStateAndEnteringOpensTheMainScreen()
        {
            MainPanel panel = GameFixture.Panel<MainPanel>();
            Assert.Same(panel.m_activity, panel.transform.Find("TopRight/ActivityOffset").GetComponent<ActivityPanel>());
            // The screen opened with the role, before the map came.
            Assert.Equal("North Fort", GameFixture.Label(panel, "TopRight/ActivityOffset/MapName/BackPanel/Name"));
            Assert.Equal("Arin", LPersistentData.props.GetBaseProp<string>(RolebaseAttribute.Name));
            Assert.Equal(30, LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level));
            Assert.Equal(501UL, LPersistentData.props.GetBaseProp<ulong>(RolebaseAttribute.GuildID));
            Assert.Equal("Wolves", LPersistentData.props.GetBaseProp<string>(RolebaseAttribute.GuildName));

            // Later properties change the role; the game is not entered again.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 8, \"m_value\": 5000}, {\"m_attribute\": 10, \"m_value\": 100}]}");
            Assert.Equal(5000, BackpackInfoManager.GetItemNum(ContainerType.Item_Location_Bag, (int)WealthType.Gold, true));
            Assert.Equal(100, BackpackInfoManager.GetItemNum(ContainerType.Item_Location_Bag, (int)WealthType.Diamond, true));
            Assert.Equal(30, LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level));
            Assert.Single(global::Common.Root.root.GetComponentsInChildren<MainPanel>(true));
        }
    }
}
