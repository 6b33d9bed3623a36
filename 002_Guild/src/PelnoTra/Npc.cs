using Database;

namespace PelnoTra
{
    /// <summary>
    /// Plain stand-in for a non-player character of the game's world (a storage keeper, a shop);
    /// the npc table tells each one's kind (type: 1 a rift keeper, 2 the boss battle's keeper),
    /// its map and where it stands.
    /// </summary>
    public class Npc : Character
    {
        static readonly DatasetRows<Npc> m_rows = new DatasetRows<Npc>("npc", (q, id) => new Npc
        {
            id = id,
            type = q.RawGetInt("type"),
            mapid = q.RawGetInt("mapid"),
            position = new UnityEngine.Vector3(q.RawGetFloat("x"), 0, q.RawGetFloat("z")),
        });

        public int id;
        public int type;
        public int mapid;

        /// <summary>The npc of the table's id; null for an unknown one.</summary>
        public static Npc Get(int id)
        {
            return m_rows.Get(id);
        }

        public static System.Collections.Generic.List<int> GetKeys()
        {
            return m_rows.GetKeys();
        }
    }
}
