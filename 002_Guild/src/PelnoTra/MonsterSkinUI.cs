using UnityEngine;

namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for a monster's model shown in the UI (no model is loaded or drawn): an
    /// object standing for it, with an Animation, placed under the anchor it is given.
    /// </summary>
    public class MonsterSkinUI
    {
        public readonly int monsterId;
        public Transform root;
        /// <summary>The height the model is fitted to in the UI.</summary>
        public float uiSizeHeight;

        public MonsterSkinUI(int monsterId)
        {
            this.monsterId = monsterId;
            root = new GameObject("Monster_" + monsterId).transform;
            root.gameObject.AddComponent<Animation>();
        }

        /// <summary>Places the model under the anchor and plays the animation.</summary>
        public void PostUIInfo(Transform uiAnchor, float uiSizeHeight, string playAnimationName, WrapMode playMode = WrapMode.Loop, bool resetModelAttr = true)
        {
            if (uiAnchor == null || root == null)
            {
                return;
            }

            this.uiSizeHeight = uiSizeHeight;
            root.parent = uiAnchor;
            root.gameObject.layer = uiAnchor.gameObject.layer;
            if (resetModelAttr)
            {
                root.localPosition = Vector3.zero;
                root.localRotation = Quaternion.identity;
            }
            Animation animation = root.GetComponent<Animation>();
            animation.wrapMode = playMode;
            animation.Play(playAnimationName);
        }

        /// <summary>Advances the model a frame; true while it is there.</summary>
        public bool Update()
        {
            return root != null;
        }

        public void Destroy()
        {
            if (root != null)
            {
                Object.Destroy(root.gameObject);
            }

            root = null;
        }
    }
}
