using Common;
namespace Database
{
    /// <summary>
    /// A level of the pets' spirit: its bonuses {prop, value, calc}, the skills it opens, the skills opened later {id, level}, the points it takes, and its model (index, scale, height).
    /// </summary>
    public class PetFairyLevel
    {
        static readonly DatasetRows<PetFairyLevel> m_rows = new DatasetRows<PetFairyLevel>("pet_fairy_level", (q, id) => new PetFairyLevel
        {
            id = id,
            Bouns = Dataset.LoadArray("Bouns", q),
            skill = Dataset.LoadArray("skill", q),
            skill1 = Dataset.LoadArray("skill1", q),
            point = q.RawGetInt("point"),
            Model_G = q.RawGetInt("Model_G"),
            effects_G = q.RawGetFloat("effects_G"),
            modelY = q.RawGetFloat("modelY"),
        });

        public int id;
        public DataTable Bouns;
        public DataTable skill;
        public DataTable skill1;
        public int point;
        public int Model_G;
        public float effects_G;
        public float modelY;

        public static PetFairyLevel Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
