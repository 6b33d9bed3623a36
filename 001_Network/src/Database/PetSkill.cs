using System;
using System.Collections.Generic;

namespace Database
{
    /// <summary>
    /// A pet skill: its quality and its category (1 attack, 2 defence, 3 other; -1 a further level of the skill before it).
    /// </summary>
    public class PetSkill
    {
        static readonly DatasetRows<PetSkill> m_rows = new DatasetRows<PetSkill>("pet_skill", (q, id) => new PetSkill
        {
            id = id,
            Quality = q.RawGetInt("Quality"),
            Skilltype = q.RawGetInt("Skilltype"),
        });

        public int id;
        public int Quality;
        public int Skilltype;

        public static PetSkill Get(int id)
        {
            return m_rows.Get(id);
        }

        public static List<int> GetKeys(bool sort, Comparison<int> comparison)
        {
            return m_rows.GetKeys(sort, comparison);
        }
    }
}
