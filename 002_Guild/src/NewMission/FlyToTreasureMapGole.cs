namespace NewMission
{
    /// <summary>A move step: go to another map (by id).</summary>
    public class FlyToTreasureMapGole : SubGole
    {
        public readonly uint mapId;

        public FlyToTreasureMapGole(uint mapId)
        {
            this.mapId = mapId;
        }
    }
}
