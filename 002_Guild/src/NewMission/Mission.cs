namespace NewMission
{
    /// <summary>
    /// Plain stand-in for a mission of the game's mission system, which this client part does
    /// not hold: its id.
    /// </summary>
    public class Mission
    {
        public int id;
    }
}
