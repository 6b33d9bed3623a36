using UniScene;

namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for the local player in the game's world: the role's properties, its
    /// controller and its current target.
    /// </summary>
    public class LocalPlayer : Player
    {
        public ActionCmdController actionCmdController = new PlayerController();
        public ulong curSelectedTargetId;

        public LocalPlayer()
        {
            props = LPersistentData.props;
        }

        public override bool IsLocal()
        {
            return true;
        }

        public Career GetProp_Career()
        {
            return props == null ? 0 : (Career)props.GetBaseProp<int>(RolebaseAttribute.Career);
        }

        public void SetCurSelectedTargetId(ulong code)
        {
            curSelectedTargetId = code;
        }
    }
}
