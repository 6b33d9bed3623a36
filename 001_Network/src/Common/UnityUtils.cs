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
    }
}
