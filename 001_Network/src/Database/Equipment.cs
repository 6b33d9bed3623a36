namespace Database
{
    /// <summary>
    /// A piece of equipment: its name, icon and quality.
    /// </summary>
    public class Equipment
    {
        static readonly DatasetRows<Equipment> m_rows = new DatasetRows<Equipment>("equipment", (q, id) => new Equipment
        {
            id = id,
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            Icon = q.RawGetInt("Icon"),
            quality = q.RawGetInt("quality"),
        });

        public int id;
        public string name;
        public int Icon;
        public int quality;

        /// <summary>Another name for name.</summary>
        public string Name
        {
            get { return name; }
        }

        public static Equipment Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
