// Plain stand-in for UniScene.Object, the scene engine's world object (the engine is not
// rebuilt): a script with a skin, an effect player and the virtual steps that its subclasses
// fill in; nothing is loaded or drawn.
using UnityEngine;
using UniScene.VFX;

namespace UniScene
{
    public class Object : MonoBehaviour
    {
        protected EntitySkin m_skin;
        protected VFXLODLevel m_vfxLODLevel;
        public readonly VFXPlayer vfxPlayer = new VFXPlayer();
        public bool skinActive;
        public Vector3 direction;

        /// <summary>Sets the object up from its init info: its skin, InitializeCustom, then its state machine.</summary>
        public bool Initialize(EntityInitInfo info)
        {
            m_skin = LoadSkin(info);
            return InitializeCustom(info) && SetupFSM();
        }

        public void ActiveSkin(bool active)
        {
            skinActive = active;
        }

        public void SetDirection(Vector3 dir, bool immediately, bool sync)
        {
            direction = dir;
        }

        protected virtual bool InitializeCustom(EntityInitInfo baseInfo)
        {
            return true;
        }

        protected virtual EntitySkin LoadSkin(EntityInitInfo baseInfo)
        {
            return null;
        }

        protected virtual bool SetupFSM()
        {
            return true;
        }

        protected virtual void OnSelect()
        {
        }

        protected virtual void OnDeselect()
        {
        }

        public virtual string GetEquipResourcePath(EntitySkin.EquipInfoData e)
        {
            return string.Empty;
        }

        public virtual void OnEquipVisualChangeJustDone()
        {
        }

        public virtual void OnEquipVisualChanged(EntitySkin.EquipInfoData e)
        {
        }

        public virtual bool HandleGameMessage(Message msg)
        {
            return false;
        }
    }
}
