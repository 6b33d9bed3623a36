using System;
using System.Collections.Generic;
using System.Text;

namespace BehaviorTree
{
    /// <summary>
    /// Per-frame text trace of tree decisions. Nodes append to it only while enabled is true.
    /// </summary>
    public static class BTDebugger
    {
        public static bool enabled = false;
        public static StringBuilder frameRecord = new StringBuilder();

        /// <summary>
        /// Clears the buffer whether or not tracing is enabled.
        /// </summary>
        public static void BeginSample() { frameRecord.Length = 0; }
        /// <summary>
        /// Returns and clears the frame's trace. When disabled it returns an empty string and
        /// leaves the buffer as it is.
        /// </summary>
        public static string EndSample()
        {
            if (enabled)
            {
                var recordString = frameRecord.ToString();
                frameRecord.Length = 0;
                return recordString;
            }
            else
            {
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// A BehaviorTree(BT) is compositon of Nodes by classical Composite/Tree structure.
    /// For each Node, Leaf is share the same interface but have different behavior in rooting.
    /// each Node have an optional Precondition for customizing it's ticking condition.
    /// There are Four types of Node in this implementation:
    ///     - PrioritySelector is going throught the children nodes according to 
    /// there priority orders until not false condition Node is reached by its precondition.
    ///     - Sequence is going through it's children nodes in a sequence order and
    /// executing there instructions. if it meets a failed node, it is going to bail
    /// all following nodes and return failed; if it meets ongoing instruction, it register
    /// last ticed node and tick further until all node are finished, as a result, return ongoing; while if
    /// all node return success, return success.
    ///     - NodeLeaf,Leaf is will contain of actually reaction for the BehaviorTree, it would implement the 
    /// instruction you want, AI.WAIT,AI.NODE_PLAY_WALK_ANIMATION,AI.JUMPTO, etc. Actually leaf node is also
    /// a sub type of Sequence, but has fixed the children node count, and it should be grouped to have highest
    /// priority to decide which action  to do while reason is needed.
    /// 
    /// Terminal Node in normal BehaviorTree Composite, is different with the original BehaviorTree, any time a 
    /// terminal node is achieve, it will reset all Node in the whole hierarchy to top(except Sequene Node, which
    /// have state-righting mechanism), while this impemenatation is not, is is caching the last actived terminal,
    /// and by a OnTransition call let PrioritySelector suppress all actived Node and do appropriate cleanup.
    /// the key different act from orignal to here is that, PrioritySelector will still affect the Node.
    /// Node is the base-class for inherit and extended.
    /// </summary>
    public class Node
    {
        protected List<Node> m_children;
        protected Node m_parent;
        protected Node m_activeNode;
        protected Node m_lastActiveNode;
        protected Precondition m_precondition;
        string m_name = string.Empty;

        /// <summary>
        /// Each child gets its parent set through AddChild, in the order given.
        /// </summary>
        public Node(Precondition pred = null, string name = null, params Node[] children)
        {
            m_name = name ?? string.Empty;
            m_parent = parent;
            m_precondition = pred;

            if (children != null)
                for (int i = 0; i < children.Length; ++i)
                {
                    AddChild(children[i]);
                }
        }

        public Node parent
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        public string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Pushes the active node up to the root, so every ancestor records the same active leaf.
        /// The previous one is kept in m_lastActiveNode. Passing null clears the whole chain.
        /// </summary>
        public void SetActiveNode(Node n) 
        {
            m_lastActiveNode = m_activeNode;
            m_activeNode = n;
            if (m_parent != null)
                m_parent.SetActiveNode(n);
        }

        #region Interface
        public Node SetPrecondition(Precondition p)
        {
            if (m_precondition != p)
            {
                if (m_precondition != null)
                {
                    // discard previous m_precondition
                    m_precondition = null;
                }
                m_precondition = p;
            }

            return this;
        }


        /// <summary>
        /// n is not removed from any earlier parent. Adding the same node twice lists it twice.
        /// Returns this for chaining.
        /// </summary>
        public Node AddChild(Node n)
        {
            if (null == m_children)
                m_children = new List<Node>();

            m_children.Add(n);
            n.parent = this;
            return this;
        }

        /// <summary>
        /// The node's own precondition is checked first. DoEvaluate runs only when that
        /// precondition is null or passes.
        /// </summary>
        public bool Evaluate(object input)
        {
            return ((m_precondition == null || m_precondition.Evaluate(input)) && DoEvaluate(input));
        }

        /// <summary>
        /// Called when this branch is deselected, so running children can be reset or exited.
        /// </summary>
        public void Transition(object input)
        {
            DoTransition(input);
        }

        public RunningStatus  Tick(object input, object output)
        {
            return DoTick(input, output);
        }
        #endregion

        #region VirtualMethods
        protected virtual bool DoEvaluate(object input)
        {
            return true;
        }

        protected virtual void DoTransition(object input)
        {

        }

        /// <summary>
        /// A plain node finishes in the same tick.
        /// </summary>
        protected virtual RunningStatus DoTick(object input, object output)
        {
            return RunningStatus.Finish;
        }
        #endregion

        // utilities
        protected bool CheckIndex(int index)
        {
            // False for the -1 "none" sentinel and for a node without children.
            return m_children != null && index >= 0 && index < m_children.Count;
        }

    }

    /// <summary>
    /// A Priority Selector have many children, and trigger one or all of thems following following procedure
    /// 1. Evaluate all children's preconditions, set the has-higher-priority one to be selected(if not -1).
    /// 2. If selected child is not current executing child, suppress current child(-1 for not selected), call OnTransition;
    /// 3. Tick current selected child, record the status running status(suppressed, failed, succeed)
    /// 4. repeat 2-4 until meets the break contidion(from composite node) or all child node is finished.
    /// </summary>
    public class PrioritySelector : Node
    {
        protected int m_curSelectedIndex = -1;
        protected int m_lastSelectedIndex = -1;

        public PrioritySelector(Precondition pred = null, string name = null, params Node[] children) : base(pred, name, children){ }

        /// <summary>
        /// Picks the first child that evaluates true, so a lower index means higher priority. The
        /// selection is -1 when no child passes.
        /// </summary>
        protected override bool DoEvaluate(object input)
        {
            m_curSelectedIndex = -1;
            if (m_children != null)
            {
                for (var i = 0; i < m_children.Count; ++i)
                {
                    var node = m_children[i];
                    if (node.Evaluate(input))
                    {
                        m_curSelectedIndex = i;

                        if (BTDebugger.enabled)
                        {
                            var select_node = m_children[m_curSelectedIndex];
                            BTDebugger.frameRecord.AppendFormat("PrioritySelector[{0}] select {1}\n", name, select_node.name);
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Only the child that is still running is transitioned. Afterwards nothing counts as
        /// running.
        /// </summary>
        protected override void DoTransition(object input)
        {
            if (CheckIndex(m_lastSelectedIndex))
            {
                m_children[m_lastSelectedIndex].Transition(input);
            }
            m_lastSelectedIndex = -1;
        }

        protected override RunningStatus DoTick(object input, object output)
        {
            RunningStatus status = RunningStatus.Finish;

            // On a change of selection, the old child is transitioned before the new one gets its
            // first tick.
            if (CheckIndex(m_curSelectedIndex) && (m_lastSelectedIndex != m_curSelectedIndex))
            {
                if (CheckIndex(m_lastSelectedIndex))
                {
                    var node = m_children[m_lastSelectedIndex];
                    node.Transition(input);
                }
                m_lastSelectedIndex = m_curSelectedIndex;
            }

            if (CheckIndex(m_lastSelectedIndex))
            {
                var node = m_children[m_lastSelectedIndex];
                status = node.Tick(input, output);
                // The index is kept only while the child is Executing. After it stops, the next
                // tick starts that child afresh without a transition.
                if (status != RunningStatus.Executing)
                {
                    m_lastSelectedIndex = -1;
                }
            }

            return status;
        }


    }

    /// <summary>
    /// A NonePrioritySelector is for two case:
    /// 1. NonePrioritySelector contains array of leaf node(usually it is), each leaf may return ONGOING or False,
    /// it will behave just a SequenceEvaluator
    /// 2. NonePrioritySelector conatin array of composite node, each node may return ONGOING or False, it will behave 
    /// like a PriorityEvaluator, but with priority NOT reordered
    /// </summary>
    public class NonePrioritySelector : PrioritySelector
    {
        public NonePrioritySelector(Precondition pred = null, string name = null, params Node[] children) : base(pred, name, children){ }

        /// <summary>
        /// Stays with the current child while it still evaluates true, even if a higher-priority
        /// child would pass. Otherwise it falls back to the priority scan.
        /// </summary>
        protected override bool DoEvaluate(object input)
        {
            if (CheckIndex(m_curSelectedIndex))
            {
                var curNode = m_children[m_curSelectedIndex];
                if (curNode.Evaluate(input))
                    return true;
            }

            return base.DoEvaluate(input);
        }

    }

    /// <summary>
    /// A Sequence contains of a array of Child Node, that it will execute those node sequentially, and
    /// in different Precondition. 
    ///   && all ChildNode Eval()==true
    ///   <Root> Precondition
    ///   Eval()
    ///   <Content> Precondition
    ///   && all ChildNode.Eval() == true
    /// </summary>
    public class Sequence : Node
    {
        //Current executing node's index
        int m_currentNodeIndex;

        public Sequence(Precondition pred = null, string name = null, params Node[] children) : base(pred, name, children)
        {
            m_currentNodeIndex = -1;
        }

        //Runtime evalution, 
        protected override bool DoEvaluate(object input)
        {
            // Only the current child, or the first one before the sequence starts, is evaluated.
            // Later children are checked when they are reached.
            var iter = m_currentNodeIndex == -1 ? 0 : m_currentNodeIndex;
            if (CheckIndex(iter))
            {
                var node = m_children[iter];
                if (node.Evaluate(input))
                {
                    return true;
                }
            }

            return false;
        }

        //Reset all evaluated values
        protected override void DoTransition(object input)
        {
            // Transitions the running child and makes the next tick start again from the first
            // child.
            if (CheckIndex(m_currentNodeIndex))
            {
                var node = m_children[m_currentNodeIndex];
                node.Transition(input);
            }
            m_currentNodeIndex = -1;
        }

        protected override RunningStatus DoTick(object input, object output)
        {
            //All sub-node were ran to finish, means Sequence is done 
            RunningStatus status = RunningStatus.Finish;

            //Try run on the child node
            if (m_currentNodeIndex == -1)
                m_currentNodeIndex = 0;

            if (m_children != null)
            {
                var node = m_children[m_currentNodeIndex];
                status = node.Tick(input, output);
                if (status == RunningStatus.Finish)
                {
                    // Advances one child per tick. For example, three children that each finish at
                    // once take three ticks, and the first two report Executing.
                    m_currentNodeIndex++;
                    if (m_currentNodeIndex == m_children.Count)
                    {
                        m_currentNodeIndex = -1;
                    }
                    else
                    {
                        status = RunningStatus.Executing;
                    }
                }
            }

            // A negative status makes the next run restart from the first child.
            if (status < 0)
            {
                m_currentNodeIndex = -1;
            }

            return status;
        }
    }
       
    /// <summary>
    /// A NodeTerminal should be contained and should only be contained by a Precondition Node not other Composite Node,
    /// the status of NodeTerminal will determine its parent behavior, if parent is PrioritySelector, it will go or kill
    /// the running node; if parent is a Sequence, it will jump to next node if it is finish and contiguous execte if 
    /// it is ongoing.
    /// </summary>
    public class NodeTerminal : Node
    {
        /// <summary>
        /// Cycles Ready -&gt; Running -&gt; Finish -&gt; Ready. DoEnter runs in the same tick as
        /// the first DoExecute.
        /// </summary>
        TerminalNodeStatus m_status = TerminalNodeStatus.Ready;
        bool m_needExit = false;

        public NodeTerminal(Precondition pred = null, string name = null, params Node[] children) : base(pred, name, children){ }

        /// <summary>
        /// DoExit runs with ERROR_Transition only when DoEnter ran and the normal exit has not
        /// happened yet.
        /// </summary>
        protected override void DoTransition(object input)
        {
            if (m_needExit)
            {
                if (BTDebugger.enabled)
                {
                    BTDebugger.frameRecord.AppendFormat("Node [{0}] DoExit {1}\n", name, RunningStatus.ERROR_Transition);
                }
                DoExit(input, RunningStatus.ERROR_Transition);
            }

            SetActiveNode(null);
            m_status = TerminalNodeStatus.Ready;
            m_needExit = false;
        }

        protected override RunningStatus DoTick(object input, object output)
        {
            RunningStatus result = RunningStatus.Finish;

            if (m_status == TerminalNodeStatus.Ready)
            {
                if (BTDebugger.enabled)
                {
                    BTDebugger.frameRecord.AppendFormat("Node [{0}] DoEnter\n", name);
                }
                
                DoEnter(input);
                // Pairs each DoEnter with exactly one DoExit, called either at finish or in
                // DoTransition.
                m_needExit = true;
                m_status = TerminalNodeStatus.Running;
                SetActiveNode(this);
            }
            if (m_status == TerminalNodeStatus.Running)
            {
                if (BTDebugger.enabled)
				{
					BTDebugger.frameRecord.AppendFormat("Node [{0}] DoExecute\n", name);
				}

                result = DoExecute(input, output);
                SetActiveNode(this);
                // A negative result ends the node just like Finish.
                if (result == RunningStatus.Finish || result < 0)
                    m_status = TerminalNodeStatus.Finish;
            }
            if (m_status == TerminalNodeStatus.Finish)
            {
                if (m_needExit)
                {
                    if (BTDebugger.enabled)
                    {
                        BTDebugger.frameRecord.AppendFormat("Node [{0}] DoExit {1}\n", name, result);
                    }
                    DoExit(input, result);
                }

                // Back to Ready, so the next tick calls DoEnter again.
                m_status = TerminalNodeStatus.Ready;
                m_needExit = false;
                SetActiveNode(null);
                return result;
            }
            else
            {
                return result;
            }

        }

        /// virtual functions for inherit
        protected virtual void DoEnter(object input) {}
        protected virtual RunningStatus DoExecute(object input, object output) { return RunningStatus.Finish; }
        protected virtual void DoExit(object input, RunningStatus exitId) {}
    }

    /// <summary>
    /// A Parallel is a special composite that contains many sub branches(nodes), you may wish to contains
    /// technically only leaf node in this node, but it is not impossible to contain any composite node in it.
    /// Parallel implement like 
    /// <Precondition> && All Eval() == true
    /// Eval()
    /// => access to sub tasks, first check if the node
    /// 
    /// THEN tick any Leaf Node
    /// </summary>
    public class NodeParallel : Node
    {
        /// <summary>
        /// One cached status per child. Executing means the child still needs ticking.
        /// </summary>
        List<RunningStatus> m_childNodeStatus;

        /// <summary>
        /// Or by default: the first child to stop Executing ends the whole node.
        /// </summary>
        ParallelFinishCondition m_finishCondition = ParallelFinishCondition.Or;

        public NodeParallel(Precondition pred = null, string name = null, params Node[] children) : base(pred, name, children) { }

        /// <summary>
        /// Keeps the status list the same length as the children list. New entries start as
        /// Executing. A count of zero or less sets m_children to null.
        /// </summary>
        void ResizeStatus(int count)
        {
            if (count > 0)
            {
                if (m_childNodeStatus == null)
                {
                    m_childNodeStatus = new List<RunningStatus>();
                }
                if (count < m_childNodeStatus.Count)
                    m_childNodeStatus.RemoveRange(count, m_childNodeStatus.Count - count);
                else if (count > m_childNodeStatus.Count)
                {
                    for (var i = m_childNodeStatus.Count; i < count; ++i)
                    {
                        m_childNodeStatus.Add(RunningStatus.Executing);
                    }
                }
            }
            else
            {
                m_children = null;
            }
        }

        /// <summary>
        /// Every child must evaluate true. Evaluation stops at the first failure.
        /// </summary>
        protected override bool DoEvaluate(object input)
        {
            //if precondition's evaluated succeed, means potentinally it is going to pass
            if (m_children != null)
            {
                for (var i = 0; i < m_children.Count; ++i)
                {
                    var node = m_children[i];
                    if (!node.Evaluate(input))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Resets every cached status and transitions all children, including finished ones.
        /// </summary>
        protected override void  DoTransition(object input)
        {
            if (m_children != null && m_children.Count > 0)
            {
                ResizeStatus(m_children.Count);
                for (var i = 0; i < m_childNodeStatus.Count; ++i)
                {
                    m_childNodeStatus[i] = RunningStatus.Executing;
                    m_children[i].Transition(input);
                }
            }
        }

        protected override RunningStatus DoTick(object input, object output)
        {
            int result = 0;

            if (m_children != null && m_children.Count > 0)
            {
                ResizeStatus(m_children.Count);
                //we tick all child node with out concerning wheter they return corrently or running or failed
                for (var i = 0; i < m_children.Count; ++i)
                {
                    var node = m_children[i];
                    if (m_finishCondition == ParallelFinishCondition.Or)
                    {
                        // A child that has already stopped is not ticked again until the statuses
                        // are reset.
                        if (m_childNodeStatus[i] == RunningStatus.Executing)
                            m_childNodeStatus[i] = node.Tick(input, output);
                        //if one success, break all and return Finish
                        if (m_childNodeStatus[i] != RunningStatus.Executing)
                        {
                            // In Or mode, children after the first stopped one are not ticked this
                            // tick, and all statuses are reset for the next run.
                            for (int j = 0; j < m_childNodeStatus.Count; j++)
                            {
                                m_childNodeStatus[j] = RunningStatus.Executing;
                            }
                            return RunningStatus.Finish;
                        }
                    }
                    else if (m_finishCondition == ParallelFinishCondition.And)
                    {
                        if (m_childNodeStatus[i] == RunningStatus.Executing)
                            m_childNodeStatus[i] = node.Tick(input, output);
                        if (m_childNodeStatus[i] != RunningStatus.Executing)
                        {
                            // result grows only in And mode, counting children that have stopped
                            // with any status.
                            ++result;
                        }
                    }
                }

                //if all child nodes are done, reset their status and return Finish
                if (result == m_children.Count)
                {
                    for (int j = 0; j < m_children.Count; j++)
                    {
                        m_childNodeStatus[j] = RunningStatus.Executing;
                    }
                    return RunningStatus.Finish;
                }
            }

            return RunningStatus.Executing;
        }
        /// <summary>
        /// Protected, so only subclasses can switch between Or and And.
        /// </summary>
        protected NodeParallel SetFinishCondition(ParallelFinishCondition cond)
        {
            m_finishCondition = cond;
            return this;
        }
    }

    /// <summary>
    /// A NodeLoop implementaion of BehaviorTree, it is possible to
    /// specify how many times taht the node is going to tick and make the
    /// return status other than ONGOING.
    /// </summary>
    public class NodeLoop : Node
    {
        /// <summary>
        /// Sentinel for a loop that never ends by count.
        /// </summary>
        public const int InfiniteLoop = -1;
        int m_loopCount = InfiniteLoop;
        int m_curCount = 0;

        public NodeLoop(Precondition pred = null, string name = null, int loopCount = NodeLoop.InfiniteLoop, params Node[] children) : base(pred, name, children)
        {
            m_loopCount = loopCount;
            m_curCount = 0;
        }

        protected override bool DoEvaluate(object input)
        {
            // A counted loop fails evaluation once m_curCount reaches m_loopCount.
            var isValid = (m_loopCount == InfiniteLoop) ? true : (m_curCount < m_loopCount);
            if (!isValid)
                return false;

            if (CheckIndex(0))
            {
                var node = m_children[0];
                if (node.Evaluate(input))
                {
                    return true;
                }
            }

            return false;
        }

        protected override void DoTransition(object input)
        {
            if (CheckIndex(0))
            {
                var node = m_children[0];
                node.Transition(input);
            }

            m_curCount = 0;
        }


        protected override RunningStatus DoTick(object input, object output)
        {
            var result = RunningStatus.Finish;

            if (CheckIndex(0))
            {
                var node = m_children[0];
                result = node.Tick(input, output);

                //Process Loop
                if (result == RunningStatus.Finish)
                {
                    if (m_loopCount != InfiniteLoop)
                    {
                        m_curCount++;
                        // For example, with loopCount 3 the first two Finishes report Executing
                        // and the third returns Finish.
                        if (m_curCount != m_loopCount)
                        {
                            result = RunningStatus.Executing;
                        }
                    }
                    else
                    {
                        // An infinite loop turns every child Finish into Executing. Only other
                        // statuses end it.
                        result = RunningStatus.Executing;
                    }
                }
            }

            // The count resets whenever the loop stops, so the next run starts again from zero.
            if (result != RunningStatus.Executing)
                m_curCount = 0;

            return result;
        }
    }
}
