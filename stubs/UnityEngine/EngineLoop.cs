// The engine stand-in's frame loop (not Unity API): what the Unity player does each frame, for the
// host program and the tests to drive. A frame advances Time, calls Start (once) and Update on
// each running script, resumes coroutines and runs due Invoke calls, calls LateUpdate, resumes
// the coroutines waiting for the end of the frame, and then destroys what Destroy was given.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal class Invocation
        {
            public string method;
            public float at;
            public float repeat;
        }

        static readonly List<MonoBehaviour> m_scripts = new List<MonoBehaviour>();
        static readonly List<Object> m_toDestroy = new List<Object>();

        internal static void Register(MonoBehaviour mb)
        {
            m_scripts.Add(mb);
        }

        internal static void Unregister(MonoBehaviour mb)
        {
            m_scripts.Remove(mb);
        }

        internal static void QueueDestroy(Object obj)
        {
            m_toDestroy.Add(obj);
        }

        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            ForEachRunning(mb =>
            {
                if (!mb.m_started)
                {
                    mb.m_started = true;
                    mb.CallMessage("Start");
                }
                if (mb.isRunning)
                {
                    mb.CallMessage("Update");
                }
            });
            ForEachRunning(mb => ResumeCoroutines(mb, false));
            foreach (MonoBehaviour mb in m_scripts.ToArray())
            {
                RunInvokes(mb);
            }

            ForEachRunning(mb => mb.CallMessage("LateUpdate"));
            ForEachRunning(mb => ResumeCoroutines(mb, true));
            foreach (Object obj in m_toDestroy.ToArray())
            {
                obj.DestroyNow();
            }

            m_toDestroy.Clear();
        }

        static void ForEachRunning(System.Action<MonoBehaviour> action)
        {
            foreach (MonoBehaviour mb in m_scripts.ToArray())
            {
                if (mb.isRunning)
                {
                    action(mb);
                }
            }
        }

        static void ResumeCoroutines(MonoBehaviour mb, bool endOfFrame)
        {
            foreach (Coroutine co in mb.m_coroutines.ToArray())
            {
                if (co.atEndOfFrame == endOfFrame && Time.time >= co.resumeAt && mb.m_coroutines.Contains(co) && !co.Step())
                {
                    mb.m_coroutines.Remove(co);
                }
            }
        }

        static void RunInvokes(MonoBehaviour mb)
        {
            foreach (Invocation call in mb.m_invokes.ToArray())
            {
                if (Time.time < call.at || !mb.m_invokes.Contains(call) || mb.m_destroyed)
                {
                    continue;
                }

                if (call.repeat < 0)
                {
                    mb.m_invokes.Remove(call);
                }
                else
                {
                    call.at += call.repeat;
                }

                mb.CallMessage(call.method);
            }
        }
    }
}
