namespace Database
{
    /// <summary>
    /// The battle power that each level of a part adds, by level: the wings' power.
    /// </summary>
    public class Battlepower
    {
        static readonly DatasetRows<Battlepower> m_rows = new DatasetRows<Battlepower>("battlepower", (q, id) => new Battlepower
        {
            id = id,
            wingpower = q.RawGetInt("wingpower"),
        });

        public int id;
        public int wingpower;

        public static Battlepower Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
