using UniScene;
using UnityEngine;

namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for a pet's model in the game's world (not loaded or drawn): an object
    /// standing for it, and the animation it plays.
    /// </summary>
    public class PetSkin : EntitySkin
    {
        protected IEntitySkinPlugin m_plugin;
        public string playing;
        public int enhanceLevel;

        public PetSkin(UniScene.Object owner) : base(owner)
        {
        }

        public new void Initialize(int id, ResHolder res)
        {
            base.Initialize(id, res);
            root = new GameObject("Pet_" + id).transform;
            body = root.gameObject.AddComponent<CapsuleCollider>();
            if (m_plugin != null)
            {
                m_plugin.OnEquipVisualChangeJustDone();
            }
        }

        public void Play(string animation, WrapMode mode, bool restart = false)
        {
            playing = animation;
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

        public void Destroy()
        {
            if (root != null)
            {
                UnityEngine.Object.Destroy(root.gameObject);
            }

            root = null;
        }
    }
}
