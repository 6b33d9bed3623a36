// Several files name the role's properties without a using that reaches Network.Messages.
global using RolebaseAttribute = Network.Messages.RolebaseAttribute;

namespace Network.Messages
{
    /// <summary>
    /// The role's properties, by the ids that GS2U_RoleProperties carries.
    /// </summary>
    public enum RolebaseAttribute : ushort
    {
        RoleID = 1,
        Name = 2,
        Level = 3,
        Camp = 4,
        GuildID = 5,
        GuildName = 6,
        GuildLevel = 7,
        Gold = 8,
        BindGold = 9,
        Diamond = 10,
        BindDiamond = 11,
        Career = 12,
        EquipWingModelID = 13,
        MinEnhanceLevel = 14,
        VipLevel = 15,
        /// <summary>The worn fashions: main hand, off hand and clothes (0: none).</summary>
        _FashionBegin = 16,
        FashionMinorHand = 17,
        FashionClothes = 18,
        /// <summary>Fashion flags: bit 0 set hides the worn fashions; bit 1 set hides the wings.</summary>
        FashionFlag = 19,
        /// <summary>The role's fighting power.</summary>
        PriProp_PlayerForce = 20,
        /// <summary>Set for game masters.</summary>
        PriProp_GMSwitch = 21,
        /// <summary>The diamonds recharged ahead, which the recharge-return activity pays back (0: none).</summary>
        PriProp_PreRecharge = 22,
        /// <summary>The wings' level (the wing table's id).</summary>
        WingLevel = 23,
        /// <summary>The wings' exp toward the next level.</summary>
        PriProp_WingExp = 24,
    }
}
