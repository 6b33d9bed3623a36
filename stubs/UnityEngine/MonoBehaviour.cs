// Stand-in for UnityEngine.MonoBehaviour (the Unity engine is not rebuilt): a script. The engine
// calls its Awake, OnEnable, Start, Update, LateUpdate, OnDisable and OnDestroy by name (private
// and base-class ones included), runs its coroutines and its Invoke calls on the frame clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> m_messages = new Dictionary<(Type, string), MethodInfo>();

        bool m_awoken;
        bool m_onEnableCalled;
        internal bool m_started;
        internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();
        internal readonly List<EngineLoop.Invocation> m_invokes = new List<EngineLoop.Invocation>();

        /// <summary>The most derived parameterless method of that name, or null.</summary>
        static MethodInfo FindMessage(Type type, string name)
        {
            MethodInfo found;
            if (m_messages.TryGetValue((type, name), out found))
            {
                return found;
            }

            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            }

            m_messages[(type, name)] = found;
            return found;
        }

        internal void CallMessage(string name)
        {
            CallMessage(name, FindMessage(GetType(), name), null);
        }

        /// <summary>Calls the method of that name that takes the value, if the script has one.</summary>
        internal void CallMessage(string name, object value)
        {
            MethodInfo method = null;
            for (Type t = GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new[] { value.GetType() }, null);
            }

            CallMessage(name, method, new[] { value });
        }

        void CallMessage(string name, MethodInfo method, object[] args)
        {
            if (method == null)
            {
                return;
            }

            try
            {
                // A message that returns IEnumerator, such as a coroutine Start, only has its
                // iterator created here and its body never runs, unlike Unity, which runs it as a
                // coroutine.
                method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                // An exception from the script is rethrown to the caller with its own stack trace,
                // unlike Unity, which logs it and goes on with the frame.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal bool isRunning
        {
            get { return !m_destroyed && m_awoken && enabled && gameObject.activeInHierarchy; }
        }

        internal override void EnterScene(bool active)
        {
            EngineLoop.Register(this);
            if (active)
            {
                Activate();
            }
        }

        internal void Activate()
        {
            if (!m_awoken)
            {
                m_awoken = true;
                CallMessage("Awake");
            }
            if (enabled && !m_onEnableCalled && !m_destroyed)
            {
                m_onEnableCalled = true;
                CallMessage("OnEnable");
            }
        }

        internal void Deactivate()
        {
            m_coroutines.Clear();
            if (m_onEnableCalled)
            {
                m_onEnableCalled = false;
                CallMessage("OnDisable");
            }
        }

        /// <summary>Called as the script is destroyed.</summary>
        internal void Leave()
        {
            Deactivate();
            m_invokes.Clear();
            if (m_awoken)
            {
                CallMessage("OnDestroy");
            }

            EngineLoop.Unregister(this);
        }

        /// <summary>Runs the coroutine up to its first yield, then on from there each frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // The coroutine starts even when the object is inactive, unlike Unity, which logs an
            // error and does not start it.
            var co = new Coroutine(routine);
            if (co.Step())
            {
                m_coroutines.Add(co);
            }

            return co;
        }

        public void Invoke(string methodName, float time)
        {
            m_invokes.Add(new EngineLoop.Invocation { method = methodName, at = Time.time + time, repeat = -1 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            m_invokes.Add(new EngineLoop.Invocation { method = methodName, at = Time.time + time, repeat = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            m_invokes.RemoveAll(i => i.method == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return m_invokes.Exists(i => i.method == methodName);
        }
    }
}
