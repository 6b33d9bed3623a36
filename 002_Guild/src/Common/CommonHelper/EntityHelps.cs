namespace Common.CommonHelper
{
    /// <summary>
    /// Helpers for the world's entities.
    /// </summary>
    public static class EntityHelps
    {
        /// <summary>The local player, or null outside a map.</summary>
        public static PelnoTra.LocalPlayer GetLP()
        {
            return WorldState.activeScene == null ? null : WorldState.activeScene.GetLocalPlayer();
        }

        /// <summary>The local role's id; false while the role is not known.</summary>
        public static bool GetLP_RoleID(out ulong roleId)
        {
            roleId = PelnoTra.LPersistentData.props == null ? 0 : PelnoTra.LPersistentData.props.GetBaseProp<ulong>(RolebaseAttribute.RoleID);
            return roleId != 0;
        }
    }
}
