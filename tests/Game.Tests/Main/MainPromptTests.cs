/*
 * Tests MainPrompt's static badge counters, the signals it raises and the guide mark it clears.
 * The test hooks handlers to the player prompt and corner mark signals, runs set, clear-by-type
 * and clear-all calls, and checks counts per type, the running sum m_promptSum and m_nextGuidId.
 * The finally block unhooks both handlers and clears all prompts, so the static state and shared
 * signals are left as they were found.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests.Main
{
    [Collection("Game")]
    public class MainPromptTests
    {
        [Fact]
        public void BadgesCountByMenuAndClearByTypeOrAll()
        {
            var told = new List<(TMenuType, bool)>();
            var marks = new List<int>();
            System.Action<TMenuType, bool> onPrompt = (type, on) => told.Add((type, on));
            System.Action<int> onMark = id => marks.Add(id);
            global::Game.Sig.player.slot_PlayerPrompt += onPrompt;
            global::Game.Sig.mission.slot_ClearCornerMark += onMark;
            try
            {
                // The counts are static and other tests set them, so the test starts from zero.
                MainPrompt.ClearAllPrompt();
                MainPrompt.SetPrompt(TMenuType.Bag, true, 2);
                MainPrompt.SetPrompt(TMenuType.Daily, true, 3);
                MainPrompt.SetPrompt(TMenuType.Daily, true, 1);
                // 6 is 2 for Bag plus 3 and 1 for Daily; counts for one type add up, so Daily
                // holds 4.
                Assert.Equal(6, MainPrompt.m_promptSum);
                Assert.Equal(4, MainPrompt.GetPromptNum(TMenuType.Daily));
                Assert.True(MainPrompt.GetPrompt(TMenuType.Bag));

                // A count taken below zero stops at zero and drops the badge; a type set without a count takes the value.
                MainPrompt.SetPrompt(TMenuType.Bag, true, -5);
                // Bag's 2 minus 5 would be -3; it is held at 0 and the badge goes off.
                Assert.Equal(0, MainPrompt.GetPromptNum(TMenuType.Bag));
                Assert.False(MainPrompt.GetPrompt(TMenuType.Bag));
                MainPrompt.SetPrompt(TMenuType.Welfare, true);
                Assert.True(MainPrompt.GetPrompt(TMenuType.Welfare));
                // The sum is Daily's 4 plus Bag's 0, so Welfare set without a count adds nothing
                // to it.
                Assert.Equal(4, MainPrompt.m_promptSum);
                Assert.Equal((TMenuType.Welfare, true), told[told.Count - 1]);

                // Clearing a set badge clears the waiting guide mark once; clearing an unset one keeps it.
                MainPrompt.m_nextGuidId = 7;
                // Bag's badge is already off, so clearing it leaves m_nextGuidId at 7 even though
                // the call returns true.
                Assert.True(MainPrompt.ClearPromptByType(TMenuType.Bag));
                Assert.Equal(7, MainPrompt.m_nextGuidId);
                Assert.True(MainPrompt.ClearPromptByType(TMenuType.Daily));
                Assert.Equal(0, MainPrompt.m_promptSum);
                Assert.False(MainPrompt.GetPrompt(TMenuType.Daily));
                // Clearing the set Daily badge raised the corner mark signal exactly once, with 7,
                // and reset the guide id to 0.
                Assert.Equal(new[] { 7 }, marks);
                Assert.Equal(0, MainPrompt.m_nextGuidId);

                // Types past the table's 53 are left alone.
                int toldBefore = told.Count;
                // No signal is raised for type 60, and no count is kept for it.
                MainPrompt.SetPrompt((TMenuType)60, true, 1);
                Assert.False(MainPrompt.ClearPromptByType((TMenuType)60));
                Assert.Equal(0, MainPrompt.GetPromptNum((TMenuType)60));
                Assert.Equal(toldBefore, told.Count);

                MainPrompt.SetPrompt(TMenuType.Bag, true, 1);
                MainPrompt.SetPrompt(TMenuType.Welfare, true, 2);
                // One clear-all resets every type and the sum, whatever counts were set.
                MainPrompt.ClearAllPrompt();
                Assert.Equal(0, MainPrompt.m_promptSum);
                Assert.False(MainPrompt.GetPrompt(TMenuType.Welfare));
                Assert.Equal(0, MainPrompt.GetPromptNum(TMenuType.Bag));
            }
            finally
            {
                // Unhooking stops these handlers' lists from growing when other tests raise the
                // shared signals.
                global::Game.Sig.player.slot_PlayerPrompt -= onPrompt;
                global::Game.Sig.mission.slot_ClearCornerMark -= onMark;
                MainPrompt.ClearAllPrompt();
            }
        }
    }
}
