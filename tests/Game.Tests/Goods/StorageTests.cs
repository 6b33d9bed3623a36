/*
 * Drives the storage panel through the shared game fixture. The constructor sends container 3 and
 * container 5 with one item each and puts a keeper entity in the scene near the local player. Open
 * shows the panel bound to that keeper. The tests read labels and click buttons by path, and count
 * the U2GS_SortItem lines in the server's log to see which sorts were sent.
 */
using Common;
using PelnoTra;
using UnityEngine;
using Xunit;

namespace Game.Tests.Goods
{
    [Collection("Game")]
    public class StorageTests
    {
        const string Offset = "Anchor/Offset/";
        readonly GameFixture m_game;
        /// <summary>
        /// The code is both the key under which the keeper goes into the scene's entities and the
        /// one Open hands to the panel.
        /// </summary>
        readonly Npc m_keeper = new Npc { code = 900 };

        public StorageTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            // Each test sends both containers again, so item 21 is back to a count of 3 even after
            // the first test has raised it to 7.
            m_game.Send("GS2U_ContainerGoods", "{\"m_container\": 3, \"m_goods\": [{\"m_uid\": 21, \"m_id\": 102, \"m_count\": 3, \"m_index\": 0}]}");
            m_game.Send("GS2U_ContainerGoods", "{\"m_container\": 5, \"m_goods\": [{\"m_uid\": 22, \"m_id\": 30002, \"m_count\": 1, \"m_index\": 1}]}");
            // The storage keeper stands beside the player.
            WorldState.activeScene.entities[m_keeper.code] = m_keeper;
            // At x = 1 the keeper is close enough. The first test moves the player to x = 5, which
            // closes the panel, so this line also undoes that move for the next test.
            WorldState.activeScene.GetLocalPlayer().position = new Vector3(1, 0, 0);
        }

        /// <summary>Opens the storage, as talking to its keeper does.</summary>
        StoragePanel Open()
        {
            StoragePanel panel = UIManager.Instance.OpenScene<StoragePanel>("UI/Panel/Storage/StoragePanel");
            panel.SetNpcCode(m_keeper.code);
            // A short span of frames lets the panel build its rows from the containers before any
            // label is read.
            m_game.Wait(0.1f);
            return panel;
        }

        [Fact]
        public void TheStorageShowsBothContainersRunsItsButtonsAndClosesFarFromItsKeeper()
        {
            StoragePanel panel = Open();
            Assert.Equal("3", GameFixture.Label(panel, Offset + "SwitchPackage/Props/Storage/Panel/Items/0/Num"));
            GameFixture.Click(panel, Offset + "SwitchPackage/Props/Storage/Panel/Items/0");
            Assert.Equal("Large Potion x3", GameFixture.Label(panel, Offset + "ShowInfo/Label"));

            bool ran = false;
            // Only one button's information is given. The test expects it on button One, whose
            // click runs the function, while button Two stays hidden.
            panel.SetButtonInfo(null, new ButtonInformation { buttonName = "Take out", buttonFunc = () => ran = true });
            Assert.False(panel.transform.Find(Offset + "Button/Two").gameObject.activeSelf);
            GameFixture.Click(panel, Offset + "Button/One");
            Assert.True(ran);

            // Sent while the panel is open: the label goes from 3 to 7 without reopening, so the
            // panel follows container updates.
            m_game.Send("GS2U_ContainerGoods", "{\"m_container\": 3, \"m_goods\": [{\"m_uid\": 21, \"m_id\": 102, \"m_count\": 7, \"m_index\": 0}]}");
            Assert.Equal("7", GameFixture.Label(panel, Offset + "SwitchPackage/Props/Storage/Panel/Items/0/Num"));

            WorldState.activeScene.GetLocalPlayer().position = new Vector3(5, 0, 0);
            m_game.Wait(0.1f);
            Assert.True(UIManager.Instance.FindUISceneByType<StoragePanel>() == null);
        }

        [Fact]
        public void SortingATabSortsItsStorageThenItsBagOncePerCoolDown()
        {
            StoragePanel panel = Open();
            int before = m_game.Count("recv U2GS_SortItem");
            GameFixture.Click(panel, Offset + "Button/Sort");
            GameFixture.Click(panel, Offset + "Button/Sort");
            m_game.Pump();
            // Two quick clicks give only one pair, storage (type 5) then bag (type 4). The second
            // click falls inside the cool-down and sends nothing.
            Assert.Equal(new[] { "{\"m_type\":5}", "{\"m_type\":4}" }, Sorts(before));

            // Another tab has its own cool-down.
            before = m_game.Count("recv U2GS_SortItem");
            GameFixture.Click(panel, Offset + "SwitchButton/PropsButton");
            GameFixture.Click(panel, Offset + "Button/Sort");
            m_game.Pump();
            // The props tab sorts type 3 then type 1 at once, although the equipment tab's
            // cool-down is still running.
            Assert.Equal(new[] { "{\"m_type\":3}", "{\"m_type\":1}" }, Sorts(before));

            GameFixture.Click(panel, Offset + "SwitchButton/EquipButton");
            // Back on the equipment tab the Sort button is grey while its cool-down runs. After
            // 5.2 s of game time it is white, and one click sends a pair again.
            Assert.Equal(Color.gray, panel.transform.Find(Offset + "Button/Sort").GetComponent<UISprite>().color);
            m_game.Wait(5.2f);
            Assert.Equal(Color.white, panel.transform.Find(Offset + "Button/Sort").GetComponent<UISprite>().color);
            before = m_game.Count("recv U2GS_SortItem");
            GameFixture.Click(panel, Offset + "Button/Sort");
            m_game.Pump();
            Assert.Equal(2, Sorts(before).Length);
        }

        /// <summary>The sort messages the server received after count earlier ones.</summary>
        string[] Sorts(int before)
        {
            // all[before..] drops the sorts counted before the action. For example, with before =
            // 4 and six lines, the last two are kept.
            string[] all = System.Array.FindAll(m_game.serverLog.ToString().Split('\n'), l => l.StartsWith("recv U2GS_SortItem "));
            return System.Array.ConvertAll(all[before..], l => l.Substring("recv U2GS_SortItem ".Length).Trim());
        }
    }
}
