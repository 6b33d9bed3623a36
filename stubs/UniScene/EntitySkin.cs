// Plain stand-in for UniScene.EntitySkin, a world object's model (not loaded or drawn): its
// equipment slots and the values kept on it.
using System.Collections.Generic;
using UnityEngine;

namespace UniScene
{
    public class EntitySkin
    {
        public class EquipInfoData
        {
            public int id;
        }

        public class EquipInfo : EquipInfoData
        {
        }

        /// <summary>Values kept on the skin by slot.</summary>
        public class UserData
        {
            readonly Dictionary<int, object> m_values = new Dictionary<int, object>();

            public void Set(int slot, object value)
            {
                m_values[slot] = value;
            }

            public T Get<T>(int slot)
            {
                object value;
                return m_values.TryGetValue(slot, out value) && value is T ? (T)value : default(T);
            }
        }

        readonly Dictionary<int, EquipInfo> m_equips = new Dictionary<int, EquipInfo>();
        public readonly Object owner;
        public readonly UserData userDataDict = new UserData();
        public Transform root;
        public CapsuleCollider body;
        public ResHolder res;

        public EntitySkin(Object owner)
        {
            this.owner = owner;
        }

        public void Initialize(int equipId, ResHolder res)
        {
            this.res = res;
            m_equips[0] = new EquipInfo { id = equipId };
        }

        public EquipInfo Get(int slot)
        {
            EquipInfo info;
            return m_equips.TryGetValue(slot, out info) ? info : null;
        }

        /// <summary>Changes a slot's equipment; the owner hears of it as a model change would tell it.</summary>
        public bool SetEquipData(int slot, int equipId)
        {
            var info = new EquipInfo { id = equipId };
            m_equips[slot] = info;
            if (owner != null)
            {
                owner.OnEquipVisualChanged(info);
                owner.OnEquipVisualChangeJustDone();
            }
            return true;
        }

        /// <summary>Puts the model's effects back after it changed (no effects are drawn).</summary>
        public static void ResetModelVFX(EntitySkin skin)
        {
        }
    }
}
