/*
 * Exercises the marriage panels (partner confirms, the wedding mission, booking, the ring and the
 * ceremony overlay) by sending server messages through the shared fixture and checking labels and
 * the client messages that clicks produce. Helpers build the JSON for bookings, marriage state and
 * engagement lists; a booking id is Today plus a slot number, used both to send bookings and to
 * check requests. At runs a test at a chosen second of the fixture's day by setting the server
 * time, and restores the fixture's usual time afterwards even on failure. Slot finds a booking
 * grid row by its time label.
 */
using System.Linq;
using Common;
using UnityEngine;
using Xunit;
using ConfirmPanel = global::Marriage.ConfirmPanel;
using GetInvitationPanel = global::Marriage.GetInvitationPanel;
using SendBlessingPanel = global::Marriage.SendBlessingPanel;
using WeddingBookingPanel = global::Marriage.WeddingBookingPanel;
using WeddingPanel = global::Marriage.WeddingPanel;
using WeddingRingPanel = global::Marriage.WeddingRingPanel;

namespace Game.Tests.Marriage
{
    [Collection("Game")]
    public class MarriageTests
    {
        /// <summary>Tuesday 2026-12-15 0:00, the fixture's day; a booking's id is this plus its slot.</summary>
        const ulong Today = 1797292800;
        /// <summary>
        /// Path of the booking grid whose rows Slot searches.
        /// </summary>
        const string Grid = "GoBook/SpTimeBg/Grid";
        readonly GameFixture m_game;

        public MarriageTests(GameFixture game)
        {
            m_game = game;
            // Panels are closed first, so each Panel lookup finds the panel this test opened.
            m_game.CloseAllPanels();
        }

        static string Booking(ulong slot, uint type, ulong suitor, string suitorName, ulong invitee, string inviteeName)
        {
            // Booking(2, ...) gives m_weddingID Today + 2, which the tests use for the 14:00 slot,
            // while slot 3 is used for 20:30.
            return "{\"m_weddingID\": " + (Today + slot) + ", \"m_weddingType\": " + type + ", \"m_suitorRoleID\": " + suitor + ", \"m_suitorRoleName\": \"" + suitorName +
                "\", \"m_inviteeRoleID\": " + invitee + ", \"m_inviteeRoleName\": \"" + inviteeName + "\"}";
        }

        void Married(ulong partner, string name, uint level, uint exp)
        {
            // Partner 0 with an empty name is what the booking and ceremony tests send before
            // opening their panels.
            m_game.Send("GS2U_MarriageBaseInfo_Ack", "{\"m_weddingRingExp\": " + exp + ", \"m_weddingRingLv\": " + level + ", \"m_partnerRoleID\": " + partner + ", \"m_partnerRoleName\": \"" + name + "\"}");
        }

        void Bookings(params string[] cells)
        {
            // With no cells this sends an empty engagement list.
            m_game.Send("GS2U_MarriageEngagementList_Ack", "{\"m_engagementList\": [" + string.Join(", ", cells) + "]}");
        }

        /// <summary>The slot's row in the booking grid (the rows follow the dataset's order).</summary>
        static GameObject Slot(WeddingBookingPanel panel, string time)
        {
            foreach (Transform row in panel.transform.Find(Grid))
            {
                // The label must match the time text exactly; a row with no match is skipped, and
                // null is returned when none matches.
                if (row.Find("Label").GetComponent<UILabel>().text == time)
                {
                    return row.gameObject;
                }
            }

            return null;
        }

        static string MessageText()
        {
            return GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text");
        }

        /// <summary>Runs the test at that time of the fixture's day (the slots are 10:00, 14:00 and 20:30).</summary>
        void At(ulong secondOfDay, System.Action test)
        {
            try
            {
                // The seconds are added to Today, so 12 * 3600 sets the clock to noon of the
                // fixture's day.
                m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": " + (Today + secondOfDay) + "}");
                test();
            }
            finally
            {
                // Runs in finally so a failing assert still leaves the server time at the
                // fixture's value for the next test.
                m_game.Send("GS2U_ServerTime", "{\"m_serverTime\": " + GameFixture.Tuesday2030 + "}");
            }
        }

        [Fact]
        public void ThePartnersAsksAreAnsweredByTheButtonsOrTheTimeOutAndTheWeddingMissionIsTracked()
        {
            m_game.Send("GS2U_MarriageBuild_AskAnother", "{\"m_timeWait\": 10, \"m_suitorRoleName\": \"Bram\"}");
            ConfirmPanel confirm = GameFixture.Panel<ConfirmPanel>();
            Assert.Equal("Bram proposes to you. Do you accept?", GameFixture.Label(confirm, "LblInfo"));
            // The 10 seconds of m_timeWait show on the OK button.
            Assert.Equal("Confirm(10)", GameFixture.Label(confirm, "BtnOk/Label"));
            int before = m_game.Count("recv U2GS_MarriageBuild_AnotherReply ");
            GameFixture.Click(confirm, "BtnCancel");
            // Cancel answers with operation code 1.
            Assert.Equal("{\"m_operationCode\":1}", m_game.Received("U2GS_MarriageBuild_AnotherReply", before));

            // Unanswered, the time-out says yes.
            m_game.Send("GS2U_MarriageCancel_AskAnother", "{\"m_timeWait\": 2, \"m_proposerRoleName\": \"Bram\"}");
            Assert.Equal("Bram asks for a divorce. Do you agree?", GameFixture.Label(GameFixture.Panel<ConfirmPanel>(), "LblInfo"));
            before = m_game.Count("recv U2GS_MarriageCancel_AnotherReply ");
            // Three seconds passes the 2-second time-out; the panel then answers with code 0, the
            // code the OK buttons send, and closes.
            m_game.Wait(3);
            Assert.Equal("{\"m_operationCode\":0}", m_game.Received("U2GS_MarriageCancel_AnotherReply", before));
            Assert.Null(UIManager.Instance.FindUISceneByType<ConfirmPanel>());

            m_game.Send("GS2U_MarriageBuild_Ack", "{}");
            Assert.Equal("Your proposal has been answered.", GameFixture.Label(GameFixture.Panel<ConfirmPanel>(), "LblInfo"));
            // The lookup's result is not kept; the test only needs the ring panel to be found
            // after the acknowledgement.
            GameFixture.Panel<WeddingRingPanel>();

            // The wedding mission: asked by the partner, tracked, a package picked, the result shown.
            m_game.Send("GS2U_MarriageFastrackCreate_AskAnother", "{\"m_timeWait\": 30, \"m_roleID\": 20002, \"m_roleName\": \"Bram\"}");
            Assert.Equal("Bram wants to start the wedding task now. Do you agree?", MessageText());
            before = m_game.Count("recv U2GS_MarriageFastrackCreate_AnotherReply ");
            GameFixture.Click(GameFixture.Panel<MessageBox>(), "ButtonOk");
            Assert.Equal("{\"m_operationCode\":0}", m_game.Received("U2GS_MarriageFastrackCreate_AnotherReply", before));
            m_game.Send("GS2U_MarriageFastrackInfo_Sync", "{\"m_timeRemaining\": 300, \"m_modType\": 1, \"m_curProgress\": 2, " +
                "\"m_curProgressEx\": [{\"m_objID\": 1, \"m_objType\": 1, \"m_curCount\": 3, \"m_aimCount\": 5}]}");
            MarriageMissPanel mission = GameFixture.Panel<MarriageMissPanel>();
            Assert.Equal("Defeat the monsters together.", GameFixture.Label(mission, "Anchor/missTextInfo/Offset/1/Name"));
            // 3/5 comes from m_curCount and m_aimCount of the one progress entry.
            Assert.Equal("Defeat Frost Giant: 3/5\n", GameFixture.Label(mission, "Anchor/BattleInfo/Offset/List/1/Name"));
            // 300 seconds would read 05:00; the prefix 04:5 accepts the first seconds after the
            // sync.
            Assert.StartsWith("04:5", GameFixture.Label(mission, "Anchor/Time"));

            before = m_game.Count("recv U2GS_MarriageFastrack_Luck_1_Select_Request ");
            GameFixture.Click(MarriagePackage.Open(), "Sprite/grid/package_3");
            m_game.Received("U2GS_MarriageFastrack_Luck_1_Select_Request", before);
            // Picking a package closes the package panel.
            Assert.Null(UIManager.Instance.FindUISceneByType<MarriagePackage>());

            m_game.Send("GS2U_MarriageFastrackAllEnd_Sync", "{\"m_completedProgress\": 3, \"m_costTime\": 125, \"m_timeWait\": 5}");
            MarrigeResultPanel result = GameFixture.Panel<MarrigeResultPanel>();
            // 125 seconds are 2 minutes 5 seconds, shown as 02:05; the score is
            // m_completedProgress.
            Assert.Equal("Time used: 02:05", GameFixture.Label(result, "Anchor/Offset/Past/Time/Name"));
            Assert.Equal("Score: 3", GameFixture.Label(result, "Anchor/Offset/Past/Score1"));
            // Six seconds passes the 5 of m_timeWait, after which the result panel is gone.
            m_game.Wait(6);
            Assert.Null(UIManager.Instance.FindUISceneByType<MarrigeResultPanel>());
        }

        [Fact]
        public void ASlotIsBookedFromTheListAndTheOwnBookingCancelledInvitedToAndEntered()
        {
            // At noon the 10:00 slot has passed and 14:00 is still free.
            At(12 * 3600, () =>
            {
                Married(0, "", 1, 0);
                int lists = m_game.Count("recv U2GS_MarriageEngagementList_Request ");
                WeddingBookingPanel panel = WeddingBookingPanel.Open();
                // Opening the booking panel asks the server for the engagement list.
                m_game.Received("U2GS_MarriageEngagementList_Request", lists);
                Bookings();
                // An empty list shows the booking view, GoBook.
                Assert.True(GameFixture.Shown(panel, "GoBook"));

                GameFixture.Click(panel, "GoBook/SpTypeBg/TypeItem2");
                UICamera.Click(Slot(panel, "14:00-14:30"));
                int books = m_game.Count("recv U2GS_MarriageEngagementBuild_Request ");
                GameFixture.Click(panel, "GoBook/BtnOk");
                // TypeItem2 gives m_weddingType 2, and the 14:00 row gives id Today + 2.
                Assert.Equal("{\"m_weddingID\":" + (Today + 2) + ",\"m_weddingType\":2}", m_game.Received("U2GS_MarriageEngagementBuild_Request", books));

                // The partner agrees to the day and time asked.
                m_game.Send("GS2U_MarriageEngagementBuild_AskAnother", "{\"m_timeWait\": 30, \"m_weddingID\": " + (Today + 2) + ", \"m_weddingType\": 2, \"m_suitorRoleID\": 20002, \"m_suitorRoleName\": \"Bram\"}");
                // The day and time in the text are worked out from the wedding id Today + 2.
                Assert.Equal("Bram wants to book a wedding on 12/15 at 14:00. Do you agree?", GameFixture.Label(GameFixture.Panel<ConfirmPanel>(), "LblInfo"));
                int replies = m_game.Count("recv U2GS_MarriageEngagementBuild_AnotherReply ");
                GameFixture.Click(GameFixture.Panel<ConfirmPanel>(), "BtnOk");
                Assert.Equal("{\"m_operationCode\":0}", m_game.Received("U2GS_MarriageEngagementBuild_AnotherReply", replies));

                Bookings(Booking(2, 2, 10001, "Arin", 20002, "Bram"));
                // Once the list holds the player's own booking, the panel switches to the waiting
                // view, GoWait.
                Assert.True(GameFixture.Shown(panel, "GoWait"));
                Assert.Equal("Bram and Arin", GameFixture.Label(panel, "GoWait/SpBg/LblName"));
                // Type 2 reads as Luxury.
                Assert.Equal("Type: Luxury", GameFixture.Label(panel, "GoWait/SpBg/LblType"));
                Assert.Equal("Time: 14:00-14:30", GameFixture.Label(panel, "GoWait/SpBg/LblTime"));

                int invites = m_game.Count("recv U2GS_MarriageWeddingInvite_Request ");
                GameFixture.Click(panel, "GoWait/BtnInvite");
                GameFixture.Click(GameFixture.Panel<ConfirmPanel>(), "BtnOk");
                // The invite is sent only after the confirm's OK.
                m_game.Received("U2GS_MarriageWeddingInvite_Request", invites);

                int goes = m_game.Count("recv C2S_ChangeMap ");
                GameFixture.Click(panel, "GoWait/BtnGo");
                // Only the start of the request is compared, as fields follow the map id.
                Assert.StartsWith("{\"m_mapId\":6040", m_game.Received("C2S_ChangeMap", goes));

                int cancels = m_game.Count("recv U2GS_MarriageEngagementCancel_Request ");
                GameFixture.Click(panel, "GoWait/BtnCancel");
                ConfirmPanel confirm = GameFixture.Panel<ConfirmPanel>();
                Assert.Equal("Cancel your wedding booking? Bookings must be made 30 minutes ahead.", GameFixture.Label(confirm, "LblInfo"));
                GameFixture.Click(confirm, "BtnOk");
                // The cancel carries the id of the booking shown.
                Assert.Equal("{\"m_weddingID\":" + (Today + 2) + "}", m_game.Received("U2GS_MarriageEngagementCancel_Request", cancels));
            });
        }

        [Fact]
        public void TheRingShowsItsLevelsAndUsesBlessingsTeleportsAndDivorces()
        {
            // Level 1 with 30 exp; the next level needs 200, as the progress label shows.
            Married(20002, "Bram", 1, 30);
            // Container 1 holds 25 blessing items under uid 41, the uid the use requests carry.
            m_game.Send("GS2U_ContainerGoods", "{\"m_container\": 1, \"m_goods\": [{\"m_uid\": 41, \"m_id\": 3001, \"m_count\": 25, \"m_index\": 0}]}");
            WeddingRingPanel panel = WeddingRingPanel.Open();
            // The short wait lets the panel fill its labels before they are read.
            m_game.Wait(0.1f);
            Assert.True(GameFixture.Shown(panel, "GoRing"));
            Assert.Equal("Partner: Bram", GameFixture.Label(panel, "GoRing/LblPartner"));
            Assert.Equal("Lv.1", GameFixture.Label(panel, "GoRing/SpLeft/LblLv1"));
            Assert.Equal("Lv.2", GameFixture.Label(panel, "GoRing/SpLeft/LblLv2"));
            Assert.Equal("30/200", GameFixture.Label(panel, "GoRing/SpProgress/Label"));
            Assert.Equal("Attack +100\n", GameFixture.Label(panel, "GoRing/SpRight/LblAtt1"));
            Assert.Equal("25", GameFixture.Label(panel, "GoRing/Material/Num"));
            GameFixture.Click(panel, "GoRing/SpLeft/SpRing2");
            // Selecting ring 2 shows level 2's attribute in the same label.
            Assert.Equal("Attack +200\n", GameFixture.Label(panel, "GoRing/SpRight/LblAtt1"));

            int uses = m_game.Count("recv U2GS_PlayerUseItem ");
            GameFixture.Click(panel, "GoRing/BtnBlessing");
            // A single blessing uses one item.
            Assert.Equal("{\"m_uid\":41,\"m_count\":1}", m_game.Received("U2GS_PlayerUseItem", uses));
            // 170 exp to the next level, 10 an item.
            GameFixture.Click(panel, "GoRing/BtnBlessingAll");
            Assert.Equal("Use 17 blessing items?", GameFixture.Label(GameFixture.Panel<ConfirmPanel>(), "LblInfo"));
            GameFixture.Click(GameFixture.Panel<ConfirmPanel>(), "BtnOk");
            Assert.Equal("{\"m_uid\":41,\"m_count\":17}", m_game.Received("U2GS_PlayerUseItem", uses + 1));

            int blinks = m_game.Count("recv U2GS_MarriageTeleportation_Request ");
            GameFixture.Click(panel, "GoRing/BtnBlink");
            m_game.Received("U2GS_MarriageTeleportation_Request", blinks);

            // The server's new state shows at once.
            Married(20002, "Bram", 2, 50);
            // At level 2 the panel shows level 3 as next and 400 exp needed, without being
            // reopened.
            Assert.Equal("Lv.3", GameFixture.Label(panel, "GoRing/SpLeft/LblLv2"));
            Assert.Equal("50/400", GameFixture.Label(panel, "GoRing/SpProgress/Label"));

            int divorces = m_game.Count("recv U2GS_MarriageCancel_Request ");
            GameFixture.Click(panel, "GoRing/BtnDivorce");
            Assert.Equal("Divorce Bram?", GameFixture.Label(GameFixture.Panel<ConfirmPanel>(), "LblInfo"));
            GameFixture.Click(GameFixture.Panel<ConfirmPanel>(), "BtnOk");
            // The divorce is sent only after confirming.
            m_game.Received("U2GS_MarriageCancel_Request", divorces);
        }

        [Fact]
        public void TheCeremonyOverlayOpensOnTheWeddingMapAndShowsTheBlessingsAsABarrage()
        {
            // At 20:40, in the 20:30 slot of another couple's wedding, to which an invitation came.
            At(20 * 3600 + 40 * 60, () =>
            {
                // No partner, so the player attends as a guest.
                Married(0, "", 1, 0);
                // Slot 3 is the 20:30 booking of another couple.
                Bookings(Booking(3, 1, 20002, "Bram", 20003, "Cara"));
                int goes = m_game.Count("recv C2S_ChangeMap ");
                // Accepting the invitation changes map to 6040.
                GameFixture.Click(GetInvitationPanel.Open(), "BtnOk");
                Assert.StartsWith("{\"m_mapId\":6040", m_game.Received("C2S_ChangeMap", goes));
                int gifts = m_game.Count("recv U2GS_MarriageWeddingGiftCount_Request ");
                // Entering 6030 in finally ends the wedding map even when an assert fails; the
                // check after the block needs that.
                try
                {
                    // Entering map 7001 opens the overlay and asks for the gift count.
                    m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 7001}");
                    WeddingPanel panel = GameFixture.Panel<WeddingPanel>();
                    m_game.Received("U2GS_MarriageWeddingGiftCount_Request", gifts);
                    // The names show invitee first, each in colour markup.
                    Assert.Equal("[ff0000]Cara[-] & [ff0000]Bram[-]", GameFixture.Label(panel, "TopRight/SpName/Label"));
                    // The time left of the slot, counted each second of the server's clock.
                    m_game.Wait(1.1f);
                    // At 20:40 the 20:30-21:00 slot has 20 minutes left; after 1.1 seconds the
                    // label reads 20:00 or just under.
                    Assert.Matches("^(20:00|19:5[0-9])$", GameFixture.Label(panel, "TopRight/Label"));
                    Assert.True(GameFixture.Shown(panel, "BottomRight/BtnBlessing"));
                    Assert.False(GameFixture.Shown(panel, "Left/BtnInvitation"));

                    GameFixture.Click(panel, "BottomRight/BtnBlessing");
                    SendBlessingPanel blessing = GameFixture.Panel<SendBlessingPanel>();
                    // The input's value is set directly before sending.
                    blessing.transform.Find("Input").GetComponent<UIInput>().value = "Congratulations";
                    int blessings = m_game.Count("recv U2GS_MarriageWeddingBelessing_Request ");
                    GameFixture.Click(blessing, "BtnSend");
                    Assert.Equal("{\"m_belessing\":\"Congratulations\"}", m_game.Received("U2GS_MarriageWeddingBelessing_Request", blessings));
                    m_game.Send("GS2U_MarriageWeddingBelessing_Ack", "{\"m_roleID\": 10001, \"m_roleName\": \"Arin\", \"m_belessing\": \"Congratulations\"}");
                    Transform barrage = panel.transform.Find("Barrage");
                    // Inactive children are skipped, so only the labels in use are compared.
                    Assert.Equal(new[] { "Congratulations" }, Enumerable.Range(0, barrage.childCount).Select(i => barrage.GetChild(i)).Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<UILabel>().text));

                    int flowers = m_game.Count("recv U2GS_MarriageWeddingFlower_Request ");
                    GameFixture.Click(panel, "BottomRight/BtnFlower");
                    Assert.Equal("Scatter flowers for 10 diamonds?", GameFixture.Label(GameFixture.Panel<ConfirmPanel>(), "LblInfo"));
                    // Flowers cost diamonds and are sent only after the confirm.
                    GameFixture.Click(GameFixture.Panel<ConfirmPanel>(), "BtnOk");
                    m_game.Received("U2GS_MarriageWeddingFlower_Request", flowers);

                    int leaves = m_game.Count("recv U2GS_LeaveCopyMap ");
                    GameFixture.Click(panel, "TopRight/BtnExit");
                    // Leaving asks through a MessageBox, not the marriage ConfirmPanel.
                    GameFixture.Click(GameFixture.Panel<MessageBox>(), "ButtonOk");
                    m_game.Received("U2GS_LeaveCopyMap", leaves);
                }
                finally
                {
                    m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 6030}");
                }
                // Leaving the wedding map closes the overlay.
                Assert.Null(UIManager.Instance.FindUISceneByType<WeddingPanel>());
            });
        }

        [Fact]
        public void TheBookingPanelShowsPassedBookedAndFreeSlotsAndBooksNoBookedOne()
        {
            At(12 * 3600, () =>
            {
                Married(0, "", 1, 0);
                WeddingBookingPanel panel = WeddingBookingPanel.Open();
                Bookings(Booking(3, 1, 20002, "Bram", 20003, "Cara"));
                // At noon: 10:00 has passed, 14:00 is free and 20:30 holds the booking just sent.
                GameObject passed = Slot(panel, "10:00-10:30"), free = Slot(panel, "14:00-14:30"), booked = Slot(panel, "20:30-21:00");
                // Passed, free and booked rows show gray, green and red labels.
                Assert.Equal(new[] { Color.gray, Color.green, Color.red }, new[] { passed, free, booked }.Select(row => row.transform.Find("Label").GetComponent<UILabel>().color));

                UICamera.Click(passed);
                Assert.Equal("This time has already passed.", MessageText());
                UICamera.Click(booked);
                Assert.Equal("This time is already booked.", MessageText());
                GameFixture.Click(panel, "GoBook/BtnOk");
                // OK with no slot chosen only shows a message.
                Assert.Equal("Choose a time first.", MessageText());

                // The free slot is chosen, then booked by another couple before OK.
                UICamera.Click(free);
                // The chosen slot's sprite turns dark red.
                Assert.Equal(new Color(0.76f, 0f, 0f), free.GetComponent<UISprite>().color);
                // A begin sync books the chosen 14:00 slot for another couple before OK is
                // pressed.
                m_game.Send("GS2U_MarriageWeddingBegin_Sync", "{\"m_engagement\": " + Booking(2, 1, 20004, "Dov", 20005, "Eda") + "}");
                int books = m_game.Count("recv U2GS_MarriageEngagementBuild_Request ");
                GameFixture.Click(panel, "GoBook/BtnOk");
                Assert.Equal("This time is already booked.", MessageText());
                // Pumping first lets any request the click queued go out before the count is
                // compared, so an equal count means nothing was sent.
                m_game.Pump();
                Assert.Equal(books, m_game.Count("recv U2GS_MarriageEngagementBuild_Request "));
            });
        }
    }
}
