using PelnoTra;

namespace NewMission
{
    /// <summary>
    /// Plain stand-in for the mission system's helpers: a mission object shows its effect while
    /// a running mission uses it.
    /// </summary>
    public class MissionUtils
    {
        /// <summary>The steps to walk to a position of the scene.</summary>
        public static System.Collections.Generic.List<SubGole> MoveToPosition(UnityEngine.Vector3 position, string sceneName)
        {
            return new System.Collections.Generic.List<SubGole> { new MoveToPoistionGole(position) };
        }

        /// <summary>Gives the local player the steps to walk, in place of what it was doing.</summary>
        public static void WriteMoveGolesToBlackboard(System.Collections.Generic.List<SubGole> steps)
        {
            PlayerBT.Blackboard board = LPersistentData.backboard;
            if (board == null)
            {
                return;
            }

            board.QueSubGole.Clear();
            board.QueSubGole.AddRange(steps);
            board.IsAutoMiss = true;
        }

        public bool IfShowMissObjEffectOfEntity(int targetType, MissionObject obj)
        {
            Mission mission;
            return MissionManager.Instance.IsMissionObject(obj.id, targetType, out mission);
        }
    }
}
