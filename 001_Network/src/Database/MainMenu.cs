namespace Database
{
    /// <summary>
    /// A function of the game's main menu (by TMenuType): its name and the level it opens at, and
    /// its button on the activity bar: its place (effect 2: the top row; 20 and 21: the grid, 21
    /// folded away), its icon and its order.
    /// </summary>
    public class MainMenu
    {
        static readonly DatasetRows<MainMenu> m_rows = new DatasetRows<MainMenu>("main_menu", (q, id) => new MainMenu
        {
            id = id,
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            openlevel = q.RawGetInt("openlevel"),
            effect = q.RawGetInt("effect"),
            icon = q.RawGetInt("icon"),
            sort = q.RawGetInt("sort"),
        });

        public int id;
        public string name;
        public int openlevel;
        public int effect;
        public int icon;
        public int sort;

        /// <summary>Another name for name.</summary>
        public string Name
        {
            get { return name; }
        }

        public static MainMenu Get(int id)
        {
            return m_rows.Get(id);
        }

        public static System.Collections.Generic.List<int> GetKeys()
        {
            return m_rows.GetKeys();
        }
    }
}
