/*
 * Builds small behaviour trees from terminals that log each enter and exit, then checks four
 * things: how a sequence advances over several ticks, how a priority selector moves on when a
 * precondition fails, how a none-priority selector keeps its running child, and how preconditions
 * combine. Each step evaluates the root and then ticks it, and the shared log list records the
 * order of the transitions.
 */
using System.Collections.Generic;
using BehaviorTree;
using Xunit;

namespace Game.Tests.BehaviorTree
{
    public class NodeTests
    {
        /// <summary>A terminal that runs for a number of ticks and logs its enter, ticks and exit.</summary>
        class Work : NodeTerminal
        {
            /// <summary>
            /// The number of ticks needed before DoExecute reports Finish; with 1, the first tick
            /// finishes.
            /// </summary>
            readonly int m_ticks;
            readonly List<string> m_log;
            int m_done;

            public Work(string name, int ticks, List<string> log, Precondition pred = null) : base(pred, name)
            {
                m_ticks = ticks;
                m_log = log;
            }

            /// <summary>
            /// The count is reset on every enter, so a restarted node runs its full length again,
            /// which the fourth step of the sequence test relies on.
            /// </summary>
            protected override void DoEnter(object input) { m_done = 0; m_log.Add(name + ".enter"); }

            protected override RunningStatus DoExecute(object input, object output)
            {
                // With 2 ticks, the first call makes m_done 1 and gives Executing, and the second
                // makes it 2 and gives Finish.
                m_done++;
                return m_done < m_ticks ? RunningStatus.Executing : RunningStatus.Finish;
            }

            protected override void DoExit(object input, RunningStatus exitId) { m_log.Add(name + ".exit " + exitId); }
        }

        /// <summary>
        /// Every tick comes after an Evaluate, and the step fails the test if Evaluate returns
        /// false.
        /// </summary>
        static RunningStatus Step(Node root)
        {
            Assert.True(root.Evaluate(null));
            return root.Tick(null, null);
        }

        [Fact]
        public void ASequenceRunsItsChildrenOverSeveralTicks()
        {
            var log = new List<string>();
            var root = new PrioritySelector(null, "root", new Sequence(null, "seq", new Work("a", 2, log), new Work("b", 1, log)));

            // Here a takes two ticks and b takes one, so only the third step finishes the
            // sequence, and b enters only after a exits.
            Assert.Equal(RunningStatus.Executing, Step(root));
            Assert.Equal(RunningStatus.Executing, Step(root));
            Assert.Equal(RunningStatus.Finish, Step(root));
            Assert.Equal(new[] { "a.enter", "a.exit Finish", "b.enter", "b.exit Finish" }, log);

            // After Finish, the next step starts the sequence over from a.
            Assert.Equal(RunningStatus.Executing, Step(root));
            Assert.Equal("a.enter", log[4]);
        }

        [Fact]
        public void APreconditionTurningFalseMovesTheSelectorOn()
        {
            var log = new List<string>();
            bool chase = true;
            var root = new PrioritySelector(null, "root",
                new Work("chase", 10, log, new TPrecondition(o => chase)),
                new Work("idle", 10, log));

            Assert.Equal(RunningStatus.Executing, Step(root));
            // The lambda captures chase, so flipping it changes the precondition at the next
            // Evaluate.
            chase = false;
            Assert.Equal(RunningStatus.Executing, Step(root));
            Assert.Equal(new[] { "chase.enter", "chase.exit ERROR_Transition", "idle.enter" }, log);
        }

        [Fact]
        public void ANonePrioritySelectorStaysWithItsRunningChild()
        {
            var log = new List<string>();
            bool urgent = false;
            var root = new NonePrioritySelector(null, "root",
                new Work("urgent", 10, log, new TPrecondition(o => urgent)),
                new Work("idle", 10, log));

            // Idle is chosen first because urgent is false, and the test expects no switch after
            // urgent turns true.
            Assert.Equal(RunningStatus.Executing, Step(root));
            urgent = true;
            Assert.Equal(RunningStatus.Executing, Step(root));
            Assert.Equal(new[] { "idle.enter" }, log);
        }

        [Fact]
        public void PreconditionsCombine()
        {
            Assert.True(new PreconditionNOT(new PreconditionFALSE()).Evaluate(null));
            // The root's only child has a false precondition, so Evaluate returns false.
            var root = new PrioritySelector(null, "root", new Work("never", 1, new List<string>(), new PreconditionFALSE()));
            Assert.False(root.Evaluate(null));
        }
    }
}
