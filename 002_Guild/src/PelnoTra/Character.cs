namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for a character of the game's world: its properties.
    /// </summary>
    public class Character : Entity
    {
        public RolePropertyComponent props;

        public virtual bool IsLocal()
        {
            return false;
        }

        /// <summary>Another name for IsLocal.</summary>
        public bool IsLocalPlayer()
        {
            return IsLocal();
        }
    }
}
