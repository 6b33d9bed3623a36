namespace NewMission
{
    /// <summary>A move step: face and talk to an npc (by its table id).</summary>
    public class TargetNpc : SubGole
    {
        public readonly int npcId;

        public TargetNpc(int npcId)
        {
            this.npcId = npcId;
        }
    }
}
