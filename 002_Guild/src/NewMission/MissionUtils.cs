using PelnoTra;

namespace NewMission
{
    /// <summary>
    /// Plain stand-in for the mission system's helpers: a mission object shows its effect while
    /// a running mission uses it.
    /// </summary>
    public class MissionUtils
    {
        public bool IfShowMissObjEffectOfEntity(int targetType, MissionObject obj)
        {
            Mission mission;
            return MissionManager.Instance.IsMissionObject(obj.id, targetType, out mission);
        }
    }
}
