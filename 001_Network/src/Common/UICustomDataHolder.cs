using UnityEngine;

namespace Common
{
    /// <summary>
    /// Any value hung on a UI object, read back in its click handler.
    /// </summary>
    public class UICustomDataHolder : MonoBehaviour
    {
        public object data;

        /// <summary>The object's holder, added on first use.</summary>
        public static UICustomDataHolder Get(GameObject go)
        {
            UICustomDataHolder holder = go.GetComponent<UICustomDataHolder>();
            if (holder == null)
            {
                holder = go.AddComponent<UICustomDataHolder>();
            }

            return holder;
        }
    }
}
