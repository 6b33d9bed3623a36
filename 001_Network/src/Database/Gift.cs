using Common;

namespace Database
{
    /// <summary>
    /// A gift (a reward package): the items in it, each {item id, count}.
    /// </summary>
    public class Gift
    {
        static readonly DatasetRows<Gift> s_rows = new DatasetRows<Gift>("gift", (q, id) => new Gift { id = id, items = Dataset.LoadArray("items", q) });

        public int id;
        public DataTable items;

        public static Gift Get(int id)
        {
            return s_rows.Get(id);
        }
    }
}
