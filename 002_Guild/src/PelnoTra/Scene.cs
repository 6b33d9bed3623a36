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

        /// <summary>The name of the map's scene.</summary>
        public string name
        {
            get { return "map_" + mapId; }
        }

        /// <summary>Asks the server to move the player to a copy map.</summary>
        public static void EnterCopyMap(int mapId)
        {
            Network.Networker.Instance.SendMessage(new Network.Messages.C2S_ChangeMap { m_mapId = (uint)mapId, m_waypointName = "StartPoint1" });
        }

        public LocalPlayer GetLocalPlayer()
        {
            return m_localPlayer;
        }

        public ActionCmdController GetLocalPlayerController()
        {
            return m_localPlayer.actionCmdController;
        }

        /// <summary>The entity of that code; the local player is found by the player's code.</summary>
        public T Find<T>(ulong code) where T : Entity
        {
            if (code != 0 && code == LPersistentData.playerCode)
            {
                return m_localPlayer as T;
            }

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
