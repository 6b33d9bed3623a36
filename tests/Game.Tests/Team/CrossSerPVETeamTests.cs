/*
 * Runs the cross-server team panel first as leader and then as a plain member. Opening asks for
 * teammates' force and lists the members, and each row or button sends a team operation. The
 * leave, refuse-invites, nearby-team and start buttons send their own requests, and start is
 * refused to a member who does not lead. Row finds a member's row by its name label, and Operated
 * returns the payload of the next team operation after a count.
 */
using Common;
using UnityEngine;
using Xunit;

namespace Game.Tests.Team
{
    [Collection("Game")]
    public class CrossSerPVETeamTests
    {
        /// <summary>
        /// Arin (10001) leads; Bram (10002) is the other member.
        /// </summary>
        const string Team = "{\"m_leaderID\": 10001, \"m_members\": [{\"m_playerID\": 10001, \"m_name\": \"Arin\", \"m_level\": 30, \"m_career\": 1, \"m_isOnline\": true}, " +
            "{\"m_playerID\": 10002, \"m_name\": \"Bram\", \"m_level\": 28, \"m_career\": 2, \"m_isOnline\": true, \"m_code\": 20002}]}";
        readonly GameFixture m_game;

        public CrossSerPVETeamTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        /// <summary>The member row that shows that name.</summary>
        static Transform Row(Component panel, string name)
        {
            foreach (Transform row in panel.transform.Find("Anchor/Members/Grid"))
            {
                if (row.Find("name").GetComponent<UILabel>().text == name)
                {
                    return row;
                }
            }

            return null;
        }

        string Operated(int before)
        {
            return m_game.Received("U2GS_TeamOperate", before);
        }

        [Fact]
        public void TheLeaderSeesTheMembersInvitesHandsOverRemovesLeavesRefusesLooksForTeamsAndStarts()
        {
            m_game.Send("GS2U_TeamInfo", Team);
            // (No message of this client carries the friend list, so the test puts a friend in it.)
            FriendsManager.Instance.friendDict[10004] = new FriendInfo { m_friendID = 10004, m_friendName = "Dara", m_friendLevel = 40, m_friendCareer = 3 };
            int forces = m_game.Count("recv U2GS_RequestTeammateForce");
            CrossSerPVETeamPanel panel = CrossSerPVETeamPanel.Open();
            // The friend is taken out right after opening, so the shared dictionary is clean for
            // other tests, yet the panel's row 10004 is still clicked below.
            FriendsManager.Instance.friendDict.Remove(10004);
            m_game.Received("U2GS_RequestTeammateForce", forces);

            // The rows are the members; a teammate's force comes on its own and updates that row.
            Transform bram = Row(panel, "Bram");
            Assert.Equal("Wizard", GameFixture.Label(bram, "carrer"));
            // Only the leader's row shows the team mark.
            Assert.True(Row(panel, "Arin").Find("team").gameObject.activeSelf);
            Assert.False(bram.Find("team").gameObject.activeSelf);
            m_game.Send("GS2U_TeammateForce", "{\"m_playerID\": 10002, \"m_force\": 4200}");
            Assert.Equal("4200", GameFixture.Label(bram, "Force"));

            int ops = m_game.Count("recv U2GS_TeamOperate");
            GameFixture.Click(panel, "Anchor/friendPanel/Grid/10004/Button");
            // The post-increment checks against the current count and raises the baseline for the
            // next operation: invite is type 0, make leader 2 and remove 3.
            Assert.Equal("{\"m_opType\":0,\"m_targetID\":10004}", Operated(ops++));
            UICamera.Click(bram.gameObject);
            MutualPanel options = GameFixture.Panel<MutualPanel>();
            Assert.Equal("Make leader", GameFixture.Label(options, "Anchor/Ex0/Label"));
            GameFixture.Click(options, "Anchor/Ex0");
            Assert.Equal("{\"m_opType\":2,\"m_targetID\":10002}", Operated(ops++));
            GameFixture.Click(panel, "Anchor/remove/0");
            Assert.Equal("{\"m_opType\":3,\"m_targetID\":10002}", Operated(ops++));

            int left = m_game.Count("recv U2GS_LeaveTeam");
            GameFixture.Click(panel, "Anchor/leave");
            m_game.Received("U2GS_LeaveTeam", left);
            int refused = m_game.Count("recv U2GS_ChangeInviteState");
            GameFixture.Click(panel, "Anchor/refuseToggle");
            Assert.Equal("{\"m_allowInvite\":false}", m_game.Received("U2GS_ChangeInviteState", refused));
            m_game.Wait(2.1f);
            int teams = m_game.Count("recv U2GS_RequestNearbyTeam");
            GameFixture.Click(panel, "Anchor/Toggle_team");
            m_game.Received("U2GS_RequestNearbyTeam", teams);

            int started = m_game.Count("recv U2GS_RequestAttachBattle");
            GameFixture.Click(panel, "Anchor/startBtn");
            m_game.Received("U2GS_RequestAttachBattle", started);
            // Starting sends the attach request and deactivates the panel's object.
            Assert.False(panel.gameObject.activeSelf);

            // A member who does not lead cannot start.
            m_game.Send("GS2U_TeamInfo", Team.Replace("\"m_leaderID\": 10001", "\"m_leaderID\": 10002"));
            // Reopened after leadership passes to Bram, the panel answers the start button with a
            // message box instead.
            GameFixture.Click(CrossSerPVETeamPanel.Open(), "Anchor/startBtn");
            Assert.Equal("Only the team leader can do this.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            m_game.Pump();
            // The attach count has stayed one past the baseline, so the member's click sent
            // nothing.
            Assert.Equal(started + 1, m_game.Count("recv U2GS_RequestAttachBattle"));
            // A team with leader 0 leaves no team behind for later tests.
            m_game.Send("GS2U_TeamInfo", "{\"m_leaderID\": 0}");
        }
    }
}
