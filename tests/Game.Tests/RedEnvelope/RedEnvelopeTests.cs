/*
 * Tests red packets from three sides: the left-bar tip that announces them, the robbery panel, and
 * the send panel with its two history tabs. The constructor closes panels, empties the manager's
 * envelope list and sets guild 501 with 1000 diamonds through Role. Dispose resets diamonds to 0
 * and guild to 501, whatever a test changed. Envelope is a JSON template whose TAKEN and TAKERS
 * words Red swaps for text, and the two taker strings are entries to put in it. Try fills the send
 * form, presses Send and returns the message box text. It never confirms, so it sends nothing.
 */
using System;
using System.Linq;
using Common;
using UnityEngine;
using Xunit;

namespace Game.Tests.RedEnvelope
{
    [Collection("Game")]
    public class RedEnvelopeTests : IDisposable
    {
        /// <summary>Both panels' body (the robbery panel keeps the name of the sending one's).</summary>
        const string Body = "Offset/SendRedEnvelopePanel/";
        /// <summary>
        /// TAKEN and TAKERS are plain text, not fields. Red must be given a number and a
        /// comma-joined list of taker objects, and Red(0, "") gives an empty list. Target type 1
        /// appears as "World red packet" in the robbery test.
        /// </summary>
        const string Envelope = "{\"m_redUID\": 71, \"m_targetType\": 1, \"m_luckContent\": \"Good luck\", \"m_createRoleName\": \"Bram\", \"m_createRoleCareer\": 2, " +
            "\"m_sendNumber\": 5, \"m_takenNumber\": TAKEN, \"m_takenList\": [TAKERS]}";
        const string Cora = "{\"m_takeRoleID\": 777, \"m_takeName\": \"Cora\", \"m_takeTime\": 1797366000, \"m_takeMoney\": 12}";
        const string Arin = "{\"m_takeRoleID\": 10001, \"m_takeName\": \"Arin\", \"m_takeTime\": 1797366300, \"m_takeMoney\": 30}";
        readonly GameFixture m_game;

        public RedEnvelopeTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            // The list is cleared so the tip's count (×2 in the first test) covers only the
            // envelopes a test announces.
            global::RedEnvelope.RedEnvelopeManager.Instance.m_RedEnvelopeList.Clear();
            Role(501, 1000);
        }

        /// <summary>The role's guild and diamonds (the other tests expect guild 501).</summary>
        void Role(int guild, int diamonds)
        {
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 5, \"m_value\": " + guild + "}, {\"m_attribute\": 10, \"m_value\": " + diamonds + "}]}");
        }

        public void Dispose()
        {
            // Guild 501 is put back even after a test that sent guild 0, with diamonds set to 0.
            Role(501, 0);
        }

        static string Red(int taken, string takers)
        {
            // For example, Red(1, Cora) yields m_takenNumber 1 and a taken list of one entry.
            return Envelope.Replace("TAKEN", taken.ToString()).Replace("TAKERS", takers);
        }

        static Transform RedTips()
        {
            // The tip sits on the main panel's left bar, outside any test panel, so it is looked
            // up afresh each time.
            return SinglePanelMgr.Instance.mainPanel.transform.Find("Left/btnRedTips");
        }

        [Fact]
        public void ANewEnvelopeIsAnnouncedAndTheLeftBarTipAsksForTheNewestToRob()
        {
            // The tip stays hidden until an envelope is announced.
            Assert.False(RedTips().gameObject.activeSelf);
            m_game.Send("GS2U_addRedEnvelope", "{\"m_redUID\": 70, \"m_sendRoleName\": \"Cora\"}");
            m_game.Send("GS2U_addRedEnvelope", "{\"m_redUID\": 71, \"m_sendRoleName\": \"Bram\"}");
            // The box names the sender of the later envelope, 71, and the tip counts both as ×2.
            Assert.Equal("Bram sent red packets. Grab one now!", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            Assert.True(RedTips().gameObject.activeSelf);
            Assert.Equal("×2", RedTips().Find("num").GetComponent<UILabel>().text);

            // Log lines read "recv NAME payload", so the trailing space keeps this text from also
            // matching longer names that start the same way. Clicking the tip asks for 71, the
            // newest, with m_canRob true.
            int before = m_game.Count("recv U2GS_ConfigRedEnvelopeInfo ");
            UICamera.Click(RedTips().gameObject);
            Assert.Equal("{\"m_redUID\":71,\"m_canRob\":true}", m_game.Received("U2GS_ConfigRedEnvelopeInfo", before));
        }

        [Fact]
        public void RobbingShowsTheShareAndTheTakersAndPutsOutTheTip()
        {
            m_game.Send("GS2U_addRedEnvelope", "{\"m_redUID\": 71, \"m_sendRoleName\": \"Bram\"}");
            // The info reply itself opens the robbery panel. Nothing is clicked first.
            m_game.Send("GS2U_ConfigRedEnvelopeInfoAck", "{\"m_red\": " + Red(1, Cora) + ", \"m_canRob\": true}");
            RedRobberyPanel panel = GameFixture.Panel<RedRobberyPanel>();
            m_game.Wait(0.1f);
            Assert.Equal("Bram", GameFixture.Label(panel, Body + "txtName"));
            Assert.Equal("World red packet", GameFixture.Label(panel, "Offset/Btns/title/Name"));
            // "Taken: 1/5" combines m_takenNumber with m_sendNumber. The amount label txtNum stays
            // hidden until the role has robbed.
            Assert.Equal("Taken: 1/5", GameFixture.Label(panel, Body + "txtAlreadyReceive"));
            Assert.False(panel.transform.Find(Body + "txtNum").gameObject.activeSelf);

            int before = m_game.Count("recv U2GS_RobRedEnvelope ");
            GameFixture.Click(panel, Body + "btnRobberyRed/Bg");
            // The rob request carries only the envelope's UID.
            Assert.Equal("{\"m_redUID\":71}", m_game.Received("U2GS_RobRedEnvelope", before));
            // The ack brings the amount robbed and the envelope again, now with two takers. The
            // panel shows the amount and hides the rob button.
            m_game.Send("GS2U_RobRedEnvelopeAck", "{\"m_robAmount\": 30, \"m_red\": " + Red(2, Cora + ", " + Arin) + "}");
            Assert.Equal("30", GameFixture.Label(panel, Body + "txtNum/Label"));
            Assert.False(panel.transform.Find(Body + "btnRobberyRed").gameObject.activeSelf);
            Transform grid = panel.transform.Find(Body + "info/List/Grid");
            // Grid row "1" holds the second taker: column 1 its name, column 0 its formatted take
            // time, placed at y -60.
            Assert.Equal("Arin", grid.Find("1/1").GetComponent<UILabel>().text);
            Assert.Equal("2026-12-15 20:25", grid.Find("1/0").GetComponent<UILabel>().text);
            Assert.Equal(-60, grid.Find("1").localPosition.y);
            // The tip goes out once the only announced envelope has been robbed.
            Assert.False(RedTips().gameObject.activeSelf);

            // Another envelope asked for while the panel is open takes its place.
            m_game.Send("GS2U_ConfigRedEnvelopeInfoAck", "{\"m_red\": " + Red(0, "").Replace("Bram", "Dana") + ", \"m_canRob\": true}");
            Assert.Equal("Dana", GameFixture.Label(panel, Body + "txtName"));
            Assert.True(panel.transform.Find(Body + "btnRobberyRed").gameObject.activeSelf);
        }

        [Fact]
        public void SendingFiltersTheGreetingConfirmsTheTotalAndTheHistoriesFillTheTabs()
        {
            // Counts are taken before opening, because opening the panel is expected to ask for
            // both histories.
            int histories = m_game.Count("recv U2GS_RedEnvelopeHistory ");
            int created = m_game.Count("recv U2GS_RedEnvelopeCreateHistory ");
            RedEnvelopePanel panel = RedEnvelopePanel.Open();
            m_game.Received("U2GS_RedEnvelopeHistory", histories);
            m_game.Received("U2GS_RedEnvelopeCreateHistory", created);
            m_game.Wait(0.1f);
            // The default form reads a total of 50. With 20 per packet it reads 100, so the
            // default count is 5.
            Assert.Equal("10 to 100 diamonds each", GameFixture.Label(panel, Body + "txtLabel_0/Label"));
            Assert.Equal("Total: 50", GameFixture.Label(panel, Body + "txtLabel_6/Label"));

            // Setting UIInput.value alone makes the total recompute, to 20 × 5 = 100.
            panel.transform.Find(Body + "Input_0").GetComponent<UIInput>().value = "20";
            Assert.Equal("Total: 100", GameFixture.Label(panel, Body + "txtLabel_6/Label"));
            UIInput greeting = panel.transform.Find(Body + "Input_1").GetComponent<UIInput>();
            greeting.value = "No scam here";
            // The guild button is pressed so the request goes out with target type 2 and guild
            // 501.
            GameFixture.Click(panel, Body + "btnLegionEnvelop/Bg");
            // This Send only filters the greeting: the banned word becomes stars and a notice
            // appears, with no confirmation.
            GameFixture.Click(panel, Body + "btnSend/Bg");
            Assert.Equal("No **** here", greeting.value);
            Assert.Equal("Your message had banned words and was changed.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));

            // A second Send, now with clean text, asks to confirm the total and the count.
            GameFixture.Click(panel, Body + "btnSend/Bg");
            MessageBox box = GameFixture.Panel<MessageBox>();
            Assert.Equal("Send 100 diamonds in 5 red packets?", GameFixture.Label(box, "Text"));
            int sent = m_game.Count("recv U2GS_ConfigRedEnvelope ");
            GameFixture.Click(box, "ButtonOk");
            // m_targetUID is the guild that Role sent, and the greeting is the starred one.
            Assert.Equal("{\"m_redType\":1,\"m_targetType\":2,\"m_targetUID\":501,\"m_allNumber\":5,\"m_allMoney\":100,\"m_luckContent\":\"No **** here\"}",
                m_game.Received("U2GS_ConfigRedEnvelope", sent));

            // The envelopes received, newest first; a row asks for its envelope to be seen, not robbed.
            m_game.Send("GS2U_RedEnvelopeHistoryAck", "{\"m_historyList\": [{\"m_redUID\": 70, \"m_roleName\": \"Cora\", \"m_createTime\": 1797366000, \"m_targetType\": 1, \"m_allMoney\": 50}, " +
                "{\"m_redUID\": 71, \"m_roleName\": \"Bram\", \"m_createTime\": 1797366300, \"m_targetType\": 2, \"m_allMoney\": 0}]}");
            // The record tab hides the send body that the constant Body points into.
            GameFixture.Click(panel, "Offset/Btns/btnRedInfo/Bg");
            Assert.False(panel.transform.Find("Offset/SendRedEnvelopePanel").gameObject.activeSelf);
            // Row 0 is envelope 71, listed second in the message, as the panel puts the newest
            // creation time first.
            Transform row = panel.transform.Find("Offset/RedEnvelopeRecordPanel/List/Grid").GetChild(0);
            Assert.True(row.gameObject.activeInHierarchy);
            // Columns 0, 1, 2 and 4 read sender, time, target type 2 as "Guild", and "Expired" for
            // this entry.
            Assert.Equal(new[] { "Bram", "2026-12-15 20:25", "Guild", "Expired" }, new[] { "0", "1", "2", "4" }.Select(c => row.Find(c).GetComponent<UILabel>().text));
            int asked = m_game.Count("recv U2GS_ConfigRedEnvelopeInfo ");
            UICamera.Click(row.Find("BtnDetailed").gameObject);
            // A row's detail button asks for its envelope with m_canRob false, to view rather than
            // rob.
            Assert.Equal("{\"m_redUID\":71,\"m_canRob\":false}", m_game.Received("U2GS_ConfigRedEnvelopeInfo", asked));

            // The envelopes sent, with the packets left.
            m_game.Send("GS2U_RedEnvelopeCreateHistoryAck", "{\"m_historyList\": [{\"m_redUID\": 72, \"m_luckText\": \"Cheers\", \"m_roleName\": \"Arin\", \"m_createTime\": 1797366000, \"m_targetType\": 1, \"m_syNum\": 3, \"m_allNum\": 5}]}");
            GameFixture.Click(panel, "Offset/Btns/btnAllRedInfo/Bg");
            row = panel.transform.Find("Offset/AllRedEnvelopeInfo/List/Grid").GetChild(0);
            Assert.True(row.gameObject.activeInHierarchy);
            // The sent tab's columns 1 to 3 show the sender, m_syNum (3 packets left) and the
            // greeting.
            Assert.Equal(new[] { "Arin", "3", "Cheers" }, new[] { "1", "2", "3" }.Select(c => row.Find(c).GetComponent<UILabel>().text));
        }

        [Fact]
        public void EnvelopesOutsideTheCostAndCountLimitsWithoutAGuildOrBeyondTheDiamondsAreNotOffered()
        {
            RedEnvelopePanel panel = RedEnvelopePanel.Open();
            m_game.Wait(0.1f);
            int sent = m_game.Count("recv U2GS_ConfigRedEnvelope ");
            // The limits are 10–100 diamonds per packet and 5–50 packets. Each bound is tried one
            // step outside: 9, 101, 4, 51.
            const string Cost = "Each packet must hold 10 to 100 diamonds.", Count = "You can send 5 to 50 packets.";
            Assert.Equal(Cost, Try(panel, "9", "5"));
            Assert.Equal(Cost, Try(panel, "101", "5"));
            Assert.Equal(Count, Try(panel, "10", "4"));
            Assert.Equal(Count, Try(panel, "10", "51"));
            // 5000 diamonds exactly covers the largest envelope, 100 × 50.
            Role(501, 5000);
            Assert.Equal("Send 5000 diamonds in 50 red packets?", Try(panel, "100", "50"));

            // 49 falls one short of 10 × 5 = 50. The next step shows an exact balance is enough.
            Role(501, 49);
            Assert.Equal("Not enough diamonds.", Try(panel, "10", "5"));
            Role(501, 50);
            Assert.Equal("Send 50 diamonds in 5 red packets?", Try(panel, "10", "5"));

            // Only a guild envelope needs a guild.
            Role(0, 50);
            GameFixture.Click(panel, Body + "btnLegionEnvelop/Bg");
            Assert.Equal("You are not in a guild.", Try(panel, "10", "5"));
            GameFixture.Click(panel, Body + "btWorldEnvelop/Bg");
            Assert.Equal("Send 50 diamonds in 5 red packets?", Try(panel, "10", "5"));
            // No ConfigRedEnvelope was sent, since Try never presses ButtonOk.
            Assert.Equal(sent, m_game.Count("recv U2GS_ConfigRedEnvelope "));
        }

        /// <summary>Sends an envelope of that cost and count and gives the message shown (closing it, without confirming).</summary>
        string Try(RedEnvelopePanel panel, string cost, string count)
        {
            // Input_0 holds diamonds per packet and Input_2 the packet count. Input_1, the
            // greeting, keeps its value.
            panel.transform.Find(Body + "Input_0").GetComponent<UIInput>().value = cost;
            panel.transform.Find(Body + "Input_2").GetComponent<UIInput>().value = count;
            GameFixture.Click(panel, Body + "btnSend/Bg");
            MessageBox box = GameFixture.Panel<MessageBox>();
            string text = GameFixture.Label(box, "Text");
            // The box is closed straight through UIManager rather than ButtonOk, so nothing is
            // confirmed, and the wait lets it go before the next try.
            UIManager.Instance.CloseScene(box, true);
            m_game.Wait(0.1f);
            return text;
        }
    }
}
