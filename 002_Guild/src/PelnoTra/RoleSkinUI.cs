using UnityEngine;

namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for a role's model shown in the UI (no model is loaded or drawn): an object
    /// standing for it, with an Animation, and the looks it is given.
    /// </summary>
    public class RoleSkinUI
    {
        public readonly Career career;
        public readonly int[] equipIds;
        public Transform root;
        public int wingModelId;
        public int wingLevel;
        public int enhanceLevel;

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
                Object.Destroy(root.gameObject);
            root = null;
        }
    }
}
