using Network.Messages;

namespace Common
{
    /// <summary>
    /// The role's VIP level (the role property VipLevel).
    /// </summary>
    public class VipManager : Singleton<VipManager>
    {
        public int VipLevel
        {
            get { return PelnoTra.LPersistentData.props == null ? 0 : PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.VipLevel); }
        }
    }
}
