namespace Database
{
    /// <summary>
    /// A pet: its name and the scale of its model in the UI.
    /// </summary>
    public class Pet
    {
        static readonly DatasetRows<Pet> m_rows = new DatasetRows<Pet>("pet", (q, id) => new Pet
        {
            id = id,
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            UIModelScale = q.RawGetFloat("UIModelScale"),
        });

        public int id;
        public string name;
        public float UIModelScale;

        public static Pet Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
