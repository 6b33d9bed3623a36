namespace Database
{
    /// <summary>
    /// An item: its name, quality, icon what using it does and its two parameters (a skill book: the skill and its level), the level it is used from and the most a stack holds.
    /// </summary>
    public class Item
    {
        static readonly DatasetRows<Item> m_rows = new DatasetRows<Item>("item", (q, id) => new Item
        {
            id = id,
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            quality = q.RawGetInt("quality"),
            iconPath = q.RawGetInt("iconPath"),
            useType = q.RawGetInt("useType"),
            useParam1 = q.RawGetInt("useParam1"),
            useParam2 = q.RawGetInt("useParam2"),
            level = q.RawGetInt("level"),
            maxAmount = q.RawGetInt("maxAmount"),
        });

        public int id;
        public string name;
        public int quality;
        public int iconPath;
        public int useType;
        public int useParam1;
        public int useParam2;
        public int level;
        public int maxAmount;

        public static Item Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
