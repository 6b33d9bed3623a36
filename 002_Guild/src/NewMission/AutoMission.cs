using PelnoTra;

namespace NewMission
{
    /// <summary>
    /// Plain stand-in for the automatic missions' data: where the world's npcs are.
    /// </summary>
    public class AutoMission
    {
        public readonly NpcTable EntityTable = new NpcTable();

        /// <summary>The npcs' maps (the npc table).</summary>
        public class NpcTable
        {
            /// <summary>The scene name of the npc's map; empty for an unknown npc.</summary>
            public string GetMapNameOfNpc(int npcId)
            {
                Npc npc = Npc.Get(npcId);
                Database.Mapsetting map = npc == null ? null : Database.Mapsetting.Get(npc.mapid);
                return map == null ? string.Empty : map.GetLevelName();
            }
        }
    }
}
