namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for an entity of the game's world, which this client part does not hold:
    /// its code and where it stands.
    /// </summary>
    public class Entity
    {
        public ulong code;
        public UnityEngine.Vector3 position;
    }
}
