namespace Database
{
    /// <summary>
    /// A battle property: how many decimals its value shows (display) and its name (desc).
    /// </summary>
    public class BattlePropInfo
    {
        static readonly DatasetRows<BattlePropInfo> m_rows = new DatasetRows<BattlePropInfo>("battle_prop_info", (q, id) => new BattlePropInfo
        {
            id = id,
            display = q.RawGetInt("display"),
            desc = Dataset.DecodeFromUtf8(q.RawGetString("desc")),
        });

        public int id;
        public int display;
        public string desc;

        public static BattlePropInfo Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
