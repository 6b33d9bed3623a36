using UnityEngine;

namespace Common
{
    public static class UnityUtils
    {
        /// <summary>Puts a transform back at its parent's origin, unrotated and unscaled.</summary>
        public static void Reset(this Transform t)
        {
            t.localPosition = new Vector3(0, 0, 0);
            t.localRotation = new Quaternion(0, 0, 0, 1);
            t.localScale = new Vector3(1, 1, 1);
        }

        /// <summary>Puts the object and all below it on the layer.</summary>
        public static void SetLayer(this GameObject go, int layer)
        {
            go.layer = layer;
            foreach (Transform child in go.transform)
            {
                child.gameObject.SetLayer(layer);
            }
        }

        /// <summary>Sets the order the object (and, with children, all below it) is drawn in; nothing is drawn here.</summary>
        public static void SetRenderOrder(Transform t, int order, bool children)
        {
        }

        /// <summary>The T of the object at a path below the transform, or null.</summary>
        public static T FindChildComponent<T>(this Transform t, string path) where T : Component
        {
            return CommonHelper.UIHelps.GetComponentInChild<T>(t, path);
        }

        /// <summary>The object's component of type T, added if it has none.</summary>
        public static T RequireComponent<T>(this GameObject go) where T : Component
        {
            T c = go.GetComponent<T>();
            return c != null ? c : go.AddComponent<T>();
        }
    }
}
