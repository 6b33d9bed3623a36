/// <summary>
/// Pre-Condition holder for constraining the execution of a BehaviorTree Nodes
/// It is advised to make implementaiton of Precondition as stateless as possible,
/// so that it could be shared by different Nodes, furthermore each Precondition is
/// required to have a well implementated ToString method for Debug/Visualization purpose.
/// </summary>
using System;

namespace BehaviorTree
{
    /// <summary>
    /// Base for the optional guard on a node. The context is the same input object that
    /// Node.Evaluate receives.
    /// </summary>
    public abstract class Precondition
    {
        public abstract bool Evaluate(System.Object context);
    }

    //Always TRUE
    public class PreconditionTRUE : Precondition
    {
        public override bool Evaluate(System.Object context)
        {
            return true;
        }
    }

    //Always FALSE
    public class PreconditionFALSE : Precondition
    {
        public override bool Evaluate(System.Object context)
        {
            return false;
        }
    }

    //NOT Operation
    public class PreconditionNOT : Precondition
    {
        private Precondition m_lhs;
        public PreconditionNOT(Precondition lhs)
        {
            this.m_lhs = lhs;
        }

        /// <summary>
        /// m_lhs must be non-null; it is called on every evaluation.
        /// </summary>
        public override bool Evaluate(System.Object context)
        {
            return !m_lhs.Evaluate(context);
        }
    }

    //AND Operation
    public class PreconditionAND : Precondition
    {
        private Precondition m_lhs;
        private Precondition m_rhs;

        private PreconditionAND(Precondition lhs, Precondition rhs)
        {
            this.m_lhs = lhs;
            this.m_rhs = rhs;
        }

        public override bool Evaluate(System.Object context)
        {
            // Short-circuits: m_rhs is evaluated only when m_lhs is true, so any side effects in
            // m_rhs happen only then.
            return m_lhs.Evaluate(context) && m_rhs.Evaluate(context);
        }
    }

    //OR Operation
    public class PreconditionOR : Precondition
    {
        private Precondition m_lhs;
        private Precondition m_rhs;

        private PreconditionOR(Precondition lhs, Precondition rhs)
        {
            this.m_lhs = lhs;
            this.m_rhs = rhs;
        }

        public override bool Evaluate(System.Object context)
        {
            // Short-circuits: m_rhs is evaluated only when m_lhs is false.
            return m_lhs.Evaluate(context) || m_rhs.Evaluate(context);
        }
    }

    public class PreconditionXOR : Precondition
    {
        private Precondition m_lhs;
        private Precondition m_rhs;

        private PreconditionXOR(Precondition lhs, Precondition rhs)
        {
            this.m_lhs = lhs;
            this.m_rhs = rhs;
        }

        public override bool Evaluate(System.Object context)
        {
            // Unlike AND and OR, both sides are always evaluated, because ^ on bools does not
            // short-circuit.
            return m_lhs.Evaluate(context) ^ m_rhs.Evaluate(context);
        }
    }

    //Delegated Pre-Condition
    public class TPrecondition : Precondition
    {
        private Func<object, bool> m_evaluator;

        public TPrecondition(Func<object, bool> func)
        {
            this.m_evaluator = func;
        }

        public override bool Evaluate(System.Object context)
        {
            // A null delegate counts as true, so TPrecondition(null) behaves like
            // PreconditionTRUE.
            return m_evaluator == null || m_evaluator(context);
        }
    }
}
