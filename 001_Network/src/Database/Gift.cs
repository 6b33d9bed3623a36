using Common;

namespace Database
{
    /// <summary>
    /// A gift (a reward package): the items in it, each {item id, count}.
    /// </summary>
    public class Gift
    {
        static readonly DatasetRows<Gift> m_rows = new DatasetRows<Gift>("gift", (q, id) => new Gift { id = id, items = Dataset.LoadArray("items", q) });

        public int id;
        public DataTable items;

        public static Gift Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
