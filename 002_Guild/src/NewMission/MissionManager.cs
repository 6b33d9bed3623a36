using System.Collections.Generic;

namespace NewMission
{
    /// <summary>
    /// Plain stand-in for the game's mission system, which this client part does not hold: the
    /// running missions and the mission objects they use (none until one is added).
    /// </summary>
    public class MissionManager : Singleton<MissionManager>
    {
        public readonly Dictionary<int, Mission> missionObjects = new Dictionary<int, Mission>();
        public readonly MissionUtils MissUtils = new MissionUtils();
        public readonly MissionUI MissUI = new MissionUI();
        public readonly AutoMission m_newAutoMiss = new AutoMission();
        /// <summary>The cycle missions done today (a daily counter).</summary>
        public int CycleMissisonCount;

        /// <summary>Whether the mission (by id) is accepted, or completed; no mission is, here.</summary>
        public bool IsMissionAccepted(int id)
        {
            return false;
        }

        public bool IsMissionCompleted(int id)
        {
            return false;
        }

        public bool IsMissionObject(int objectId, int targetType, out Mission mission)
        {
            return missionObjects.TryGetValue(objectId, out mission);
        }
    }
}
