namespace Database
{
    /// <summary>
    /// An item: its name, quality and icon.
    /// </summary>
    public class Item
    {
        static readonly DatasetRows<Item> s_rows = new DatasetRows<Item>("item", (q, id) => new Item
        {
            id = id,
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            quality = q.RawGetInt("quality"),
            iconPath = q.RawGetInt("iconPath"),
        });

        public int id;
        public string name;
        public int quality;
        public int iconPath;

        public static Item Get(int id)
        {
            return s_rows.Get(id);
        }
    }
}
