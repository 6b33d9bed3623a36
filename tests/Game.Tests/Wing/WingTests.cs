/*
 * These tests drive the wing panel and its feed-many dialog through a shared game fixture. They
 * push server messages in, read the labels the UI shows, and check the messages the client sends
 * back. The constructor fixes the money, wing and feather state before each test. The helpers that
 * open panels and hold buttons take their timing from the fixture's Wait calls.
 */
using System.Linq;
using Common;
using UnityEngine;
using Xunit;

namespace Game.Tests.Wing
{
    /// <summary>
    /// Tests in one xUnit collection share a single GameFixture instance and do not run in
    /// parallel, so each test must reset the state it depends on.
    /// </summary>
    [Collection("Game")]
    public class WingTests
    {
        const string Offset = "Anchor/Offset/";
        const string Number = "Anchor/Offset/numberInfo/";
        /// <summary>
        /// This is the one game both tests share. The constructor resets it because xUnit builds a
        /// new class instance for every test.
        /// </summary>
        readonly GameFixture m_game;

        public WingTests(GameFixture game)
        {
            m_game = game;
            // Closing panels first keeps a panel or message box left by another test from being
            // found by Panel<T>() or from holding stale labels.
            m_game.CloseAllPanels();
            // Wings at level 1 with 30 exp, shown; 900 gold and 500 bound gold; feathers (501): 5 bound and 7 not.
            SetMoney(900, 500);
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 23, \"m_value\": 1}, {\"m_attribute\": 24, \"m_value\": 30}, {\"m_attribute\": 19, \"m_value\": 0}]}");
            SetFeathers(5, 7);
        }

        void SetMoney(int gold, int bindGold)
        {
            // Attributes 8 and 9 take the gold and bound gold amounts. Only these two are sent, so
            // the other role properties stay as they were.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 8, \"m_value\": " + gold + "}, {\"m_attribute\": 9, \"m_value\": " + bindGold + "}]}");
        }

        void SetFeathers(int bound, int unbound)
        {
            // Both stacks use item 501 in container 1 and have fixed uids and slots. Calling this
            // again replaces the counts instead of adding a third stack.
            m_game.Send("GS2U_ContainerGoods", "{\"m_container\": 1, \"m_goods\": [{\"m_uid\": 51, \"m_id\": 501, \"m_count\": " + bound + ", \"m_index\": 0, \"m_isBind\": true}, " +
                "{\"m_uid\": 52, \"m_id\": 501, \"m_count\": " + unbound + ", \"m_index\": 1}]}");
        }

        WingPanel OpenWings()
        {
            WingPanel panel = UIManager.Instance.OpenScene<WingPanel>("UI/Panel/wing/WingPanel");
            // The short wait gives the panel time to build its children before tests look them up
            // by path.
            m_game.Wait(0.1f);
            return panel;
        }

        /// <summary>Holds the mouse on the object for that many frames of 0.2 s.</summary>
        void Hold(Component panel, string path, int frames)
        {
            GameObject go = panel.transform.Find(path).gameObject;
            // Press and release wrap the wait, so the press lasts as long as the frames asked for.
            UICamera.Press(go, true);
            m_game.Wait(frames * 0.2f, 0.2f);
            UICamera.Press(go, false);
        }

        [Fact]
        public void TheWingsAreFedOneAndManyAtATimeAndHidden()
        {
            WingPanel panel = OpenWings();
            Assert.Equal("30/100", GameFixture.Label(panel, Offset + "Left/Exp/ExpDislay/ExpDesc"));
            Assert.Equal("Power 120", GameFixture.Label(panel, Offset + "Left/WingPower"));
            Assert.Equal("250", GameFixture.Label(panel, Offset + "Right/MoneyCost/Num"));
            Assert.Equal("Fire Bite", GameFixture.Label(panel, Offset + "Right/SkillPoint/SkillList/SkillItem(Clone)/Name"));
            Assert.Equal("+ 1%", GameFixture.Label(panel, Offset + "Right/PropList/Panel/2/Value"));

            // Holding a feather feeds one at once and one more every 0.3 s until let go.
            int before = m_game.Count("recv U2GS_WingRise ");
            GameObject feather = panel.transform.Find(Offset + "Right/ItemAdd/ListPoint/501/Item").gameObject;
            UICamera.Press(feather, true);
            // The first rise is sent as soon as the button goes down, before any time has passed.
            // The m_firstBind value is 0 here.
            Assert.Equal("{\"m_itemID\":501,\"m_itemNum\":1,\"m_firstBind\":0}", m_game.Received("U2GS_WingRise", before));
            m_game.Wait(1f);
            UICamera.Press(feather, false);
            // One rise at the press plus repeats across the 1 s hold make at least three in all.
            Assert.True(m_game.RunUntil(() => m_game.Count("recv U2GS_WingRise ") >= before + 3));
            m_game.Pump();
            int held = m_game.Count("recv U2GS_WingRise ");
            m_game.Wait(1f);
            m_game.Pump();
            // A second idle second adds no messages, which shows that releasing the button stops
            // the repeat.
            Assert.Equal(held, m_game.Count("recv U2GS_WingRise "));

            SetFeathers(4, 7);
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 23, \"m_value\": 2}, {\"m_attribute\": 24, \"m_value\": 10}]}");
            // The item count shows both stacks together: 4 bound plus 7 unbound make 11.
            Assert.Equal("11", GameFixture.Label(panel, Offset + "Right/ItemAdd/ListPoint/501/Item/Num"));
            Assert.Equal("10/200", GameFixture.Label(panel, Offset + "Left/Exp/ExpDislay/ExpDesc"));
            Assert.Equal("Power 260", GameFixture.Label(panel, Offset + "Left/WingPower"));
            // The rows shown are filled again in their places (row 1 Attack, 2 Defence), and a third added.
            Transform props = panel.transform.Find(Offset + "Right/PropList/Panel");
            // The rows are read by child index, so this checks their order as well as their
            // values.
            Assert.Equal("+ 80|+ 2.5%|+ 500", string.Join("|", new[] { 0, 1, 2 }.Select(i => props.GetChild(i).Find("Value").GetComponent<UILabel>().text)));

            // Feeding many: as many bound feathers as the gold pays for (1400 / 400).
            GameFixture.Click(panel, Offset + "Right/ItemAdd/ListPoint1/0");
            WingOneTouch many = GameFixture.Panel<WingOneTouch>();
            Assert.Equal("3", GameFixture.Label(many, Number + "Num"));
            before = m_game.Count("recv U2GS_WingRise ");
            GameFixture.Click(many, Offset + "Use");
            Assert.Equal("{\"m_itemID\":501,\"m_itemNum\":3,\"m_firstBind\":1}", m_game.Received("U2GS_WingRise", before));

            before = m_game.Count("recv U2GS_IsDisplayFashion ");
            GameFixture.Click(panel, Offset + "HideButton");
            Assert.Equal("{\"m_flag\":2}", m_game.Received("U2GS_IsDisplayFashion", before));
            // The label only changes once the server echoes the new display value.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 19, \"m_value\": 2}]}");
            Assert.True(panel.transform.Find(Offset + "HideButton/Label1").gameObject.activeSelf);
            Assert.Equal("Your wings are hidden.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
        }

        [Fact]
        public void TheFeedingCountKeepsWithinTheBagTheStackAndTheGold()
        {
            SetMoney(2000, 500);
            // The dialog is opened for item 501 on its own, without the wing panel behind it.
            WingOneTouch many = WingOneTouch.Open(501);
            m_game.Wait(0.1f);
            // The bound feathers only, while the flag is on; then all, up to a stack (8).
            Assert.Equal("5", GameFixture.Label(many, Number + "Num"));
            GameFixture.Click(many, Offset + "BindFlag");
            // With the flag off, 5 bound and 7 unbound make 12. The count is capped at 8.
            Assert.Equal("8", GameFixture.Label(many, Number + "Num"));

            Hold(many, Number + "MinusButton", 10);
            Assert.Equal("0", GameFixture.Label(many, Number + "Num"));
            // Three held frames raise the count from 0 to 3, one step per frame.
            Hold(many, Number + "AddButton", 3);
            Assert.Equal("3", GameFixture.Label(many, Number + "Num"));
            Hold(many, Number + "AddButton", 10);
            Assert.Equal("8", GameFixture.Label(many, Number + "Num"));
            GameObject drag = many.transform.Find(Number + "Num/Bg").gameObject;
            drag.SendMessage("OnDrag", new Vector2(-6, 0));
            // Dragging -6 takes the count from 8 to 2. The larger drag of -20 would pass zero, and
            // the count stays at 0.
            Assert.Equal("2", GameFixture.Label(many, Number + "Num"));
            drag.SendMessage("OnDrag", new Vector2(-20, 0));
            Assert.Equal("0", GameFixture.Label(many, Number + "Num"));

            // The gold pays for 2 (550 / 250); then for none, and nothing is sent.
            SetMoney(500, 50);
            GameFixture.Click(many, Number + "MaxButton");
            Assert.Equal("2", GameFixture.Label(many, Number + "Num"));
            SetMoney(200, 0);
            GameFixture.Click(many, Number + "MaxButton");
            // 200 gold is less than one cost of 250, so the maximum becomes 0.
            Assert.Equal("0", GameFixture.Label(many, Number + "Num"));
            int before = m_game.Count("recv U2GS_WingRise ");
            GameFixture.Click(many, Offset + "Use");
            Assert.Equal("You have too few items or too little gold to feed the wings.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            m_game.Pump();
            // Use with a count of 0 shows the message and sends no rise.
            Assert.Equal(before, m_game.Count("recv U2GS_WingRise "));
        }
    }
}
