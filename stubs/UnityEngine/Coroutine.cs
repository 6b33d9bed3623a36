// Stand-in for UnityEngine.Coroutine and its yield instructions (the Unity engine is not rebuilt):
// a coroutine waits a frame (null or any other value), until a time (WaitForSeconds), or for the
// end of the frame (WaitForEndOfFrame).
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly IEnumerator m_routine;
        internal float resumeAt;
        internal bool atEndOfFrame;

        internal Coroutine(IEnumerator routine)
        {
            m_routine = routine;
        }

        /// <summary>Runs to the next yield and notes when to go on; false once it has ended.</summary>
        internal bool Step()
        {
            if (!m_routine.MoveNext())
            {
                return false;
            }

            object wait = m_routine.Current;
            var seconds = wait as WaitForSeconds;
            resumeAt = seconds != null ? Time.time + seconds.seconds : 0;
            atEndOfFrame = wait is WaitForEndOfFrame;
            return true;
        }
    }
}
