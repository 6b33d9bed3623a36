using UnityEngine;

namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for a role's model shown in the UI (no model is loaded or drawn): an object
    /// standing for it, with an Animation, and the looks it is given.
    /// </summary>
    public class RoleSkinUI : RoleSkin
    {
        public readonly Career career;
        public readonly int[] equipIds;
        public Transform root;
        public int wingModelId;
        public int wingLevel;
        public int enhanceLevel;
        /// <summary>The fashion shown on each part (0: none).</summary>
        public readonly System.Collections.Generic.Dictionary<EquipType, int> fashionIds = new System.Collections.Generic.Dictionary<EquipType, int>();

        public RoleSkinUI(Career career, int weapon, int clothes, int head)
        {
            this.career = career;
            equipIds = new[] { weapon, clothes, head };
            root = new GameObject("Role_" + career).transform;
            root.gameObject.AddComponent<Animation>();
        }

        public void SetWingModelId(int id)
        {
            wingModelId = id;
        }

        public void SetServerWingData(int level)
        {
            wingLevel = level;
        }

        public void SetFashionId(EquipType part, int id)
        {
            fashionIds[part] = id;
        }

        /// <summary>Plays an animation of the model.</summary>
        public void Play(string name, WrapMode wrapMode, bool crossFade, float fadeLength, float speed, float time)
        {
            Animation animation = root.GetComponent<Animation>();
            animation.wrapMode = wrapMode;
            animation.Play(name);
        }

        public void SetEnhanceLevel(int level)
        {
            enhanceLevel = level;
        }

        /// <summary>Advances the model a frame; true while it is there.</summary>
        public bool Update()
        {
            return root != null;
        }

        public void UpdateAnimation()
        {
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
