using Common;
namespace Database
{
    /// <summary>
    /// A city of the pet territory battle: its name, marker icon, level, place on the territory map (pos {x, y}) and its reward (reward {money type or item id, count}).
    /// </summary>
    public class PetCity
    {
        static readonly DatasetRows<PetCity> m_rows = new DatasetRows<PetCity>("pet_city", (q, id) => new PetCity
        {
            id = id,
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            icon = q.RawGetString("icon"),
            level = q.RawGetInt("level"),
            pos = Dataset.LoadArray("pos", q),
            reward = Dataset.LoadArray("reward", q),
        });

        public int id;
        public string name;
        public string icon;
        public int level;
        public DataTable pos;
        public DataTable reward;

        public static PetCity Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
