namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for a player of the game's world.
    /// </summary>
    public class Player : Character
    {
    }
}
