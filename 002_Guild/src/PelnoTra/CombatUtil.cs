using Network.Messages;

namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for the world's combat rules: two characters are allied when they are in
    /// one guild.
    /// </summary>
    public static class CombatUtil
    {
        public static bool IsInAssociation(Character a, Character b)
        {
            if (a == null || b == null || a.props == null || b.props == null)
            {
                return false;
            }

            ulong guild = a.props.GetBaseProp<ulong>(RolebaseAttribute.GuildID);
            return guild != 0 && guild == b.props.GetBaseProp<ulong>(RolebaseAttribute.GuildID);
        }
    }
}
