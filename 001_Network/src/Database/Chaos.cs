using Common;
namespace Database
{
    /// <summary>
    /// A group of monsters that spawn together: their monster ids.
    /// </summary>
    public class Chaos
    {
        static readonly DatasetRows<Chaos> m_rows = new DatasetRows<Chaos>("chaos", (q, id) => new Chaos
        {
            id = id,
            monster = Dataset.LoadArray("monster", q),
        });

        public int id;
        public DataTable monster;

        public static Chaos Get(int id)
        {
            return m_rows.Get(id);
        }

        /// <summary>The id of the group's first monster (0 when it has none).</summary>
        public static int GetFirstMonster(Chaos chaos)
        {
            return chaos.monster != null && chaos.monster.GetArrayCount() > 0 ? chaos.monster.GetInteger(0) : 0;
        }
    }
}
