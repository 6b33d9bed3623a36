namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for a role's model of the game's world: the parts it dresses.
    /// </summary>
    public class RoleSkin
    {
        public enum EquipType
        {
            Weapon,
            Offhand,
            Body,
        }
    }
}
