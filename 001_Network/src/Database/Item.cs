namespace Database
{
    /// <summary>
    /// An item: its name, quality, icon and what using it does.
    /// </summary>
    public class Item
    {
        static readonly DatasetRows<Item> s_rows = new DatasetRows<Item>("item", (q, id) => new Item
        {
            id = id,
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            quality = q.RawGetInt("quality"),
            iconPath = q.RawGetInt("iconPath"),
            useType = q.RawGetInt("useType"),
        });

        public int id;
        public string name;
        public int quality;
        public int iconPath;
        public int useType;

        public static Item Get(int id)
        {
            return s_rows.Get(id);
        }
    }
}
