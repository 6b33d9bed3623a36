/*
 * Checks the team overlay's waiting text and its countdown to entering a dungeon. The constructor
 * gives every test a two-member team led by 10001, and Open reports whether the overlay is still
 * registered with UIManager. The countdown test records each distinct label text with its time as
 * the overlay ticks, then compares the texts and their spacing.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
using Xunit;

namespace Game.Tests.Team
{
    [Collection("Game")]
    public class SampleTeamTests
    {
        const string Timer = "TAnchor/Timer/Text";
        readonly GameFixture m_game;

        public SampleTeamTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            m_game.Send("GS2U_TeamInfo", "{\"m_leaderID\": 10001, \"m_members\": [{\"m_playerID\": 10001, \"m_name\": \"Arin\"}, {\"m_playerID\": 10002, \"m_name\": \"Bram\"}]}");
        }

        static bool Open()
        {
            return UIManager.Instance.FindUISceneByType<SampleTeamPanel>() != null;
        }

        [Fact]
        public void TheOverlayWaitsForTheTeamAndClosesWhenTheTeamIsGone()
        {
            SampleTeamPanel panel = SampleTeamPanel.Open();
            Assert.Equal("Waiting for team members", GameFixture.Label(panel, Timer));
            m_game.Wait(1.1f);
            // After about a second, the waiting text gains a dot.
            Assert.Equal("Waiting for team members.", GameFixture.Label(panel, Timer));

            m_game.Send("GS2U_TeamInfo", "{\"m_leaderID\": 0}");
            // A team info with leader 0 closes the overlay.
            Assert.False(Open());
        }

        [Fact]
        public void TheCountdownToEnteringStartsBelowTheServersSecondsTicksEachSecondAndClosesAtZero()
        {
            SampleTeamPanel panel = SampleTeamPanel.Open();
            UILabel label = panel.transform.Find(Timer).GetComponent<UILabel>();
            var seen = new List<string>();
            var at = new List<float>();
            Action note = () =>
            {
                // Only changes are recorded, so repeated reads of the same text add nothing.
                if (seen.Count == 0 || seen[seen.Count - 1] != label.text)
                {
                    seen.Add(label.text);
                    at.Add(Time.time);
                }
            };
            // (Subscribed after the panel, so it sees the label the start has set.)
            Action<int> onStart = seconds => note();
            Game.Sig.Team.slot_PrepareEnterCopy += onStart;
            m_game.Send("GS2U_PrepareEnterCopy", "{\"m_seconds\": 3}");
            // The handler is removed right after the message, so it does not stay on the shared
            // signal.
            Game.Sig.Team.slot_PrepareEnterCopy -= onStart;
            // Runs at most 50 steps of 0.1 s, about five seconds, and stops once the overlay
            // closes.
            for (int i = 0; i < 50 && Open(); i++)
            {
                m_game.Wait(0.1f);
                note();
            }

            // From 3 server seconds, the text starts at 2 s and steps down to 0 s before the
            // overlay closes.
            Assert.Equal(new[] { "Entering the dungeon in 2 s", "Entering the dungeon in 1 s", "Entering the dungeon in 0 s" }, seen);
            Assert.InRange(at[1] - at[0], 0.95f, 1.15f);
            Assert.InRange(at[2] - at[1], 0.95f, 1.15f);
            Assert.False(Open());
        }
    }
}
