using Common;
namespace Database
{
    /// <summary>
    /// A skill: its name, icon, description (with {0}, {1}, ... for its data; "0" for none) and its data, one list of values by level for each placeholder.
    /// </summary>
    public class Skill
    {
        static readonly DatasetRows<Skill> m_rows = new DatasetRows<Skill>("skill", (q, id) => new Skill
        {
            id = id,
            SkillName = Dataset.DecodeFromUtf8(q.RawGetString("SkillName")),
            SkillIcon = q.RawGetInt("SkillIcon"),
            SkillInfo = Dataset.DecodeFromUtf8(q.RawGetString("SkillInfo")),
            SkillData = Dataset.LoadArray("SkillData", q),
        });

        public int id;
        public string SkillName;
        public int SkillIcon;
        public string SkillInfo;
        public DataTable SkillData;

        public static Skill Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
