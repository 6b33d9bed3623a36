using System.Collections.Generic;
using UniScene;

namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for the game's world scene, which this client part does not hold: the map
    /// the server put the player in, the local player and the entities by code.
    /// </summary>
    public class Scene
    {
        public readonly int mapId;
        readonly LocalPlayer m_localPlayer = new LocalPlayer();
        public readonly Dictionary<ulong, Entity> entities = new Dictionary<ulong, Entity>();

        public Scene(int mapId)
        {
            this.mapId = mapId;
        }

        public LocalPlayer GetLocalPlayer()
        {
            return m_localPlayer;
        }

        public ActionCmdController GetLocalPlayerController()
        {
            return m_localPlayer.actionCmdController;
        }

        public T Find<T>(ulong code) where T : Entity
        {
            Entity entity;
            return entities.TryGetValue(code, out entity) ? entity as T : null;
        }

        /// <summary>Starts loading the model of a mission object or a pet (none is loaded here); the handle names its path.</summary>
        public static ResHolder LoadModelAsyncEx(EntityInitInfo info, object userData, GameAssetsLoader.PostLoadModelInit postInit, ModelLODLevel lod, AssetLoadOption option)
        {
            return new ResHolder(info is RoleLoader.PetInitInfo ? RoleLoader.PetInitInfo.GetResourcePath((int)info.m_id) : RoleLoader.MissObjInfo.GetResourcePath((int)info.m_id, 0));
        }
    }
}
