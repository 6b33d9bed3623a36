using Common;
namespace Database
{
    /// <summary>
    /// A fashion: its type (6 main hand, 7 off hand, 8 clothes), quality and description, its name and icon for each career (1 to 5; an empty name: not for that career), and its properties {prop, value, calc, career (0 any)}.
    /// </summary>
    public class Fashion
    {
        static readonly DatasetRows<Fashion> m_rows = new DatasetRows<Fashion>("fashion", (q, id) => new Fashion
        {
            id = id,
            type = q.RawGetInt("type"),
            quality = q.RawGetInt("quality"),
            des = Dataset.DecodeFromUtf8(q.RawGetString("des")),
            name = Dataset.LoadArray("name", q),
            icon = Dataset.LoadArray("icon", q),
            property = Dataset.LoadArray("property", q),
        });

        public int id;
        public int type;
        public int quality;
        public string des;
        public DataTable name;
        public DataTable icon;
        public DataTable property;

        public static Fashion Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
