using System.Collections.Generic;

namespace Database
{
    /// <summary>
    /// A grade of accumulated recharge: the diamonds it takes.
    /// </summary>
    public class RechargeAccumulation
    {
        static readonly DatasetRows<RechargeAccumulation> m_rows = new DatasetRows<RechargeAccumulation>("recharge_accumulation", (q, id) => new RechargeAccumulation
        {
            id = id,
            diamond = q.RawGetInt("diamond"),
        });

        public int id;
        public int diamond;

        public static RechargeAccumulation Get(int id)
        {
            return m_rows.Get(id);
        }

        /// <summary>The grades, in order.</summary>
        public static List<int> GetKeys()
        {
            return m_rows.GetKeys();
        }
    }
}
