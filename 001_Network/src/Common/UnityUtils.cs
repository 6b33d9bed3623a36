using UnityEngine;

namespace Common
{
    public static class UnityUtils
    {
        /// <summary>Puts a transform back at its parent's origin, unrotated and unscaled.</summary>
        public static void Reset(Transform t)
        {
            t.localPosition = new Vector3(0, 0, 0);
            t.localRotation = new Quaternion(0, 0, 0, 1);
            t.localScale = new Vector3(1, 1, 1);
        }

        /// <summary>The object's component of type T, added if it has none.</summary>
        public static T RequireComponent<T>(GameObject go) where T : Component
        {
            T c = go.GetComponent<T>();
            return c != null ? c : go.AddComponent<T>();
        }
    }
}
