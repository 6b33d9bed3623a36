namespace MapElement
{
    /// <summary>Where an npc (by its table id) stands on its map.</summary>
    public class NpcStubData
    {
        public int m_id;
        public UnityEngine.Vector3 m_pos;
    }
}
