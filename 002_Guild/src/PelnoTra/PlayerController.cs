using UniScene;

namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for the local player's controller in the game's world: its blackboard.
    /// </summary>
    public class PlayerController : ActionCmdController
    {
        /// <summary>The effect id of the selection ring.</summary>
        public static uint selectedVfxId;

        public readonly PlayerBT.Blackboard blackboard;

        public PlayerController()
        {
            blackboard = new PlayerBT.Blackboard(this);
        }
    }
}
