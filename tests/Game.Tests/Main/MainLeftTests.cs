/*
 * Drives the main panel's left bar through server messages and clicks under the shared game
 * fixture. The constructor closes panels, enters map 1 and sends a pet list with one pet of status
 * 0, which the mount check later relies on. The one test goes button by button through bag, team,
 * follow, activity tip, red envelope, egg event, invitation and mount. It then checks that bag and
 * daily prompts blink their marks and that clearing the prompts stops the blinking.
 */
using System.Linq;
using Common;
using UnityEngine;
using Xunit;

namespace Game.Tests.Main
{
    [Collection("Game")]
    public class MainLeftTests
    {
        readonly GameFixture m_game;

        public MainLeftTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 1}");
            // Status 0 here and status 2 later in the test is the only change between the refused
            // mount click and the working ones.
            m_game.Send("GS2U_PetList", "{\"m_pets\": [{\"m_id\": 2, \"m_name\": \"Fox\", \"m_status\": 0}]}");
        }

        static bool Open<T>() where T : UIScene
        {
            // True when UIManager finds an open scene of type T; used after clicks that should
            // open a panel.
            return UIManager.Instance.FindUISceneByType<T>() != null;
        }

        static string Message()
        {
            return GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text");
        }

        [Fact]
        public void TheLeftBarsButtonsDoWhatTheyDoAndTheBagBlinksOnAPrompt()
        {
            MainPanel panel = SinglePanelMgr.Instance.mainPanel;
            GameFixture.Click(panel, "Left/BeibaoButton");
            Assert.True(Open<CharacterPanel>());

            m_game.Send("GS2U_TeamInfo", "{\"m_leaderID\": 10001, \"m_members\": [{\"m_playerID\": 10001, \"m_name\": \"Arin\"}, {\"m_playerID\": 10002, \"m_name\": \"Bram\"}]}");
            // The label shows the two members sent over 3.
            Assert.Equal("2/3", GameFixture.Label(panel, "Left/TeamInfo/Num"));
            Assert.True(GameFixture.Shown(panel, "Left/TeamInfo/Leader"));
            GameFixture.Click(panel, "Left/TeamInfo");
            Assert.True(Open<TeamPanel>());
            // (The follow button is kept hidden; a click still flips the setting it names.)
            GameFixture.Click(panel, "Left/TeamFollow");
            Assert.Equal("Follow leader: on", GameFixture.Label(panel, "Left/TeamFollow/Text"));
            // The second click flips the setting back before the team is ended, so it does not
            // carry into other tests.
            GameFixture.Click(panel, "Left/TeamFollow");
            // Leader id 0 is sent to end the team before the next steps.
            m_game.Send("GS2U_TeamInfo", "{\"m_leaderID\": 0}");

            // The activity tip opens the daily list, but not on a guild grab map.
            panel.m_mainLeft.SetActivityTipsBtn(0, true);
            GameFixture.Click(panel, "Left/btnActivityTips");
            Assert.True(Open<DailyPanel>());
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 6030}");
            // (The bar's update for the map, half a second on, closes the message box.)
            m_game.Wait(1);
            GameFixture.Click(panel, "Left/btnActivityTips");
            Assert.Equal("Please wait until the guild battle ends.", Message());
            m_game.Send("GS2U_EnterMap", "{\"m_mapId\": 1}");
            // Back on map 1, with the bar's update waited for, before the envelope step.
            m_game.Wait(1);

            m_game.Send("GS2U_addRedEnvelope", "{\"m_redUID\": 77, \"m_sendRoleName\": \"Bram\"}");
            // One added envelope shows as a count of 1 on the button.
            Assert.Equal("×1", GameFixture.Label(panel, "Left/btnRedTips/num"));
            int asked = m_game.Count("recv U2GS_ConfigRedEnvelopeInfo");
            GameFixture.Click(panel, "Left/btnRedTips");
            // The click asks for the configuration of envelope 77, sending m_canRob true.
            Assert.Equal("{\"m_redUID\":77,\"m_canRob\":true}", m_game.Received("U2GS_ConfigRedEnvelopeInfo", asked));

            // The server's egg event shows the button; a click answers it once.
            m_game.Send("GS2U_TriggerEvent", "{}");
            Assert.True(GameFixture.Shown(panel, "Left/btnEggsTips"));
            // The answer has the same message name as the event; the count taken before the click
            // picks out the message the click sends.
            int eggs = m_game.Count("recv GS2U_TriggerEvent");
            GameFixture.Click(panel, "Left/btnEggsTips");
            m_game.Received("GS2U_TriggerEvent", eggs);
            Assert.False(GameFixture.Shown(panel, "Left/btnEggsTips"));

            m_game.Send("GS2U_MarriageEngagementList_Ack", "{\"m_engagementList\": [{\"m_weddingID\": 3, \"m_suitorRoleID\": 10001, \"m_inviteeRoleID\": 10002}]}");
            // The invitation button shows while the engagement list has an entry and hides when it
            // is empty.
            Assert.True(GameFixture.Shown(panel, "Left/BtnInvitation"));
            m_game.Send("GS2U_MarriageEngagementList_Ack", "{\"m_engagementList\": []}");
            Assert.False(GameFixture.Shown(panel, "Left/BtnInvitation"));

            // The local player is taken from the active scene so that the mount clicks can be
            // checked on it.
            PelnoTra.LocalPlayer player = WorldState.activeScene.GetLocalPlayer();
            GameFixture.Click(panel, "Left/Mount");
            Assert.Equal("You have no mount.", Message());
            m_game.Send("GS2U_PetList", "{\"m_pets\": [{\"m_id\": 2, \"m_name\": \"Fox\", \"m_status\": 2}]}");
            GameFixture.Click(panel, "Left/Mount");
            Assert.True(player.mounted);
            GameFixture.Click(panel, "Left/Mount");
            Assert.False(player.mounted);

            // The bag's mark blinks while the bag is prompted; the grid's buttons show theirs.
            UISprite mark = panel.transform.Find("Left/BeibaoButton/NewMsg").GetComponent<UISprite>();
            // Counts of 1 switch the prompts on; the calls with false and -1 further down undo
            // them.
            MainPrompt.SetPrompt(TMenuType.Bag, true, 1);
            MainPrompt.SetPrompt(TMenuType.Daily, true, 1);
            Transform dailyMark = panel.transform.Find("TopRight/ActivityOffset/MenuTwo/9/NewMsg");
            // While Daily is prompted, its mark on grid button 9 sits at (30, 30) and fades
            // through its TweenAlpha.
            Assert.Equal(new Vector3(30, 30, 0), dailyMark.localPosition);
            Assert.True(dailyMark.GetComponent<TweenAlpha>().enabled);
            var seen = new System.Collections.Generic.HashSet<float>();
            // Twelve samples 0.1 seconds apart cover 1.2 seconds; seeing only 0 and 1, both of
            // them, means the bag mark switches between full and none rather than fading.
            for (int i = 0; i < 12; i++)
            {
                m_game.Wait(0.1f);
                seen.Add(mark.alpha);
            }
            Assert.Equal(new[] { 0f, 1f }, seen.OrderBy(a => a));

            MainPrompt.SetPrompt(TMenuType.Bag, false, -1);
            MainPrompt.SetPrompt(TMenuType.Daily, false, -1);
            // After the prompts are cleared and 0.6 seconds pass, the bag mark must be hidden and
            // the daily mark back at zero.
            m_game.Wait(0.6f);
            Assert.Equal(0, mark.alpha);
            Assert.Equal(Vector3.zero, dailyMark.localPosition);
        }
    }
}
