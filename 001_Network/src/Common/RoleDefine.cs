using Locale;

namespace Common
{
    /// <summary>
    /// Names of the role's own things.
    /// </summary>
    public static class RoleDefine
    {
        /// <summary>
        /// The name of a kind of money (1 gold, 2 bound gold, 3 diamonds, 4 bound diamonds); an
        /// empty text for any other.
        /// </summary>
        public static string GetNameOfWealthyType(int type)
        {
            switch (type)
            {
                case 1:
                    return TextManager.GetText_S(TextDef.role_gold);
                case 2:
                    return TextManager.GetText_S(TextDef.role_BindGold);
                case 3:
                    return TextManager.GetText_S(TextDef.role_diamond);
                case 4:
                    return TextManager.GetText_S(TextDef.role_BindDiamond);
            }
            return string.Empty;
        }
    }
}
