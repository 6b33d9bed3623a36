/*
 * Reads monster rows by id through a cached DatasetRows, decoding the Name field from Lua's byte
 * string.
 */
namespace Database
{
    /// <summary>
    /// A monster: its name.
    /// </summary>
    public class Monster
    {
        static readonly DatasetRows<Monster> m_rows = new DatasetRows<Monster>("monster", (q, id) => new Monster
        {
            id = id,
            Name = Dataset.DecodeFromUtf8(q.RawGetString("Name")),
        });

        public int id;
        public string Name;

        public static Monster Get(int id)
        {
            // Id 0 gives null.
            return m_rows.Get(id);
        }
    }
}
