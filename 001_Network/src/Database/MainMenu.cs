namespace Database
{
    /// <summary>
    /// A function of the game's main menu (by TMenuType): its name and the level it opens at.
    /// </summary>
    public class MainMenu
    {
        static readonly DatasetRows<MainMenu> s_rows = new DatasetRows<MainMenu>("main_menu", (q, id) => new MainMenu
        {
            id = id,
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            openlevel = q.RawGetInt("openlevel"),
        });

        public int id;
        public string name;
        public int openlevel;

        public static MainMenu Get(int id)
        {
            return s_rows.Get(id);
        }
    }
}
