using UnityEngine;

namespace NewMission
{
    /// <summary>A move step: walk to a position of the map.</summary>
    public class MoveToPoistionGole : SubGole
    {
        public readonly Vector3 position;

        public MoveToPoistionGole(Vector3 position)
        {
            this.position = position;
        }
    }
}
