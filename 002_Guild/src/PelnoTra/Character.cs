namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for a character of the game's world: its properties, and whether it is dead
    /// (as the server says).
    /// </summary>
    public class Character : Entity
    {
        public RolePropertyComponent props;
        public bool dead;

        /// <summary>Who killed a character.</summary>
        public class DeadInfo
        {
            public string m_killerName;
        }

        public bool IsDead()
        {
            return dead;
        }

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
