namespace Database
{
    /// <summary>
    /// A mission object of the world: its name and what it is (a PelnoTra.CollectType).
    /// </summary>
    public class Object
    {
        static readonly DatasetRows<Object> m_rows = new DatasetRows<Object>("object", (q, id) => new Object
        {
            id = id,
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            type = q.RawGetInt("type"),
        });

        public int id;
        public string name;
        public int type;

        public static Object Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
