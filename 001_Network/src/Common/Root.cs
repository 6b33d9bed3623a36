using System;
using System.Collections;
using UnityEngine;

namespace Common
{
    /// <summary>
    /// The game's root object, on which GameMain runs: the parent of the UI and the pools, and the
    /// script that runs coroutines for code without an object of its own.
    /// </summary>
    public class Root : MonoBehaviour
    {
        public static Transform root;
        public static MonoBehaviour coro;

        void Awake()
        {
            root = transform;
            coro = this;
        }

        /// <summary>Calls action after delay seconds.</summary>
        public static void PostCall(Action action, float delay)
        {
            coro.StartCoroutine(CallLater(action, delay));
        }

        static IEnumerator CallLater(Action action, float delay)
        {
            yield return new WaitForSeconds(delay);
            action();
        }
    }
}
