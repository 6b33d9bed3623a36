using System.Collections.Generic;
using Game;
using Network;
using Network.Messages;

namespace PelnoTra
{
    /// <summary>
    /// The local player's role, kept for the whole session: its properties arrive from the server
    /// (GS2U_RoleProperties), and stay null until they do.
    /// </summary>
    public static class LPersistentData
    {
        public static RolePropertyComponent props;
        static NetMessageReg m_msgReg;

        public static ulong lpRoleId
        {
            get { return props == null ? 0 : props.GetBaseProp<ulong>(RolebaseAttribute.RoleID); }
        }

        /// <summary>The map the player was on before this one (0: none).</summary>
        public static int preMapId;

        public static void ClearPreMap()
        {
            preMapId = 0;
        }

        /// <summary>The local player's blackboard (its behaviour tree's commands); null outside a map.</summary>
        public static PlayerBT.Blackboard backboard
        {
            get { return WorldState.activeScene == null ? null : ((PlayerController)WorldState.activeScene.GetLocalPlayerController()).blackboard; }
        }

        /// <summary>The local player's code in the world: its role id.</summary>
        public static ulong playerCode
        {
            get { return lpRoleId; }
        }

        public static void Initialize()
        {
            m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_RoleProperties>(OnNetMessage));
        }

        public static void Uninitialize()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
            }

            m_msgReg = null;
            props = null;
        }

        /// <summary>Sets each property, and tells of each number that changed.</summary>
        static void OnNetMessage(GS2U_RoleProperties msg)
        {
            if (props == null)
            {
                props = new RolePropertyComponent();
            }

            foreach (RoleProperty p in msg.m_props ?? new List<RoleProperty>())
            {
                var attr = (RolebaseAttribute)p.m_attribute;
                props.SetBaseProp(attr, string.IsNullOrEmpty(p.m_text) ? (object)p.m_value : p.m_text);
                Scene scene = WorldState.activeScene;
                if (string.IsNullOrEmpty(p.m_text))
                {
                    Sig.property.emit_AttributeChange_int(scene == null ? null : scene.GetLocalPlayer(), attr, (int)p.m_value, false);
                }
            }
        }
    }
}
