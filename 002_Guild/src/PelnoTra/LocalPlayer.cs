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
        /// <summary>Whether the player rides its mount, and the awakening it is in (0: none).</summary>
        public bool mounted;
        public int awakenId;
        /// <summary>The player's state machines (its own and its fighting one).</summary>
        public readonly EntityFSM fsm = new EntityFSM();
        public readonly EntityFSM pfsm = new EntityFSM();

        /// <summary>The player's mount, a pet; it can be too tired (asleep) to ride.</summary>
        public class SystemPet
        {
            public bool isSleep;
        }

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

        /// <summary>The player's force (the role's PriProp_PlayerForce).</summary>
        public ulong GetForce()
        {
            return props == null ? 0 : props.GetBaseProp<ulong>(RolebaseAttribute.PriProp_PlayerForce);
        }

        /// <summary>The pet in use as the mount, or null when the role has none (MAndPManager).</summary>
        public SystemPet FindSystemPet()
        {
            return MountAndPet.MAndPManager.Instance.CurBattleInfo == null ? null : new SystemPet();
        }

        public void RequestMountDown()
        {
            mounted = false;
        }

        public void RequsetMountUpEquiped()
        {
            mounted = true;
        }

        public void SetCurSelectedTargetId(ulong code)
        {
            curSelectedTargetId = code;
        }
    }
}
