using PelnoTra;
using UnityEngine;

namespace NewMission
{
    /// <summary>
    /// Kept on a mission object whose model changed for a mission: the object, to change back.
    /// </summary>
    public class MissObjModelChangeBackConter : MonoBehaviour
    {
        public int m_id;
        public MissionObject m_target;
    }
}
