namespace Database
{
    /// <summary>
    /// The price of one sweep of a dungeon, by map id: how much (cost_money) of which money
    /// (cost_type: 1 gold, 2 bound gold, 3 diamonds, 6 bound diamonds).
    /// </summary>
    public class SweepingDrop
    {
        static readonly DatasetRows<SweepingDrop> m_rows = new DatasetRows<SweepingDrop>("sweeping_drop", (q, id) => new SweepingDrop
        {
            id = id,
            cost_money = q.RawGetInt("cost_money"),
            cost_type = q.RawGetInt("cost_type"),
        });

        public int id;
        public int cost_money;
        public int cost_type;

        public static SweepingDrop Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
