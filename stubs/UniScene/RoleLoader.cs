// Plain stand-in for UniScene.RoleLoader, which describes and loads the world's models.
using UnityEngine;

namespace UniScene
{
    public static class RoleLoader
    {
        /// <summary>A mission object's init info: its object id and facing.</summary>
        public class MissObjInfo : EntityInitInfo
        {
            public Vector3 direction;

            public Vector3 GetDirection()
            {
                return direction;
            }

            /// <summary>The model of an object id in one of its animation states.</summary>
            public static string GetResourcePath(int id, int anim)
            {
                return string.Format("Prefab/missionobject/{0}_{1}", id, anim);
            }
        }

        /// <summary>A role's init info: its id; its parts' models by id.</summary>
        public class EntityInfo : EntityInitInfo
        {
            /// <summary>The model of a wing model id.</summary>
            public static string GetWingResourcePath(int id)
            {
                return string.Format("Prefab/wing/{0}", id);
            }
        }

        /// <summary>A pet's init info: its pet id.</summary>
        public class PetInitInfo : EntityInitInfo
        {
            public static string GetResourcePath(int id)
            {
                return string.Format("Prefab/pet/{0}", id);
            }
        }

        /// <summary>Gives a monster's model its own materials back (no materials here).</summary>
        public static void ResetMonsterMaterials(Transform model)
        {
        }
    }
}
