namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for a non-player character of the game's world (a storage keeper, a shop).
    /// </summary>
    public class Npc : Character
    {
    }
}
