namespace Database
{
    /// <summary>
    /// A stage of the warrior trial: the map it is fought in.
    /// </summary>
    public class Warriortrial
    {
        static readonly DatasetRows<Warriortrial> s_rows = new DatasetRows<Warriortrial>("warriortrial", (q, id) => new Warriortrial
        {
            id = id,
            mapid = q.RawGetInt("mapid"),
        });

        public int id;
        public int mapid;

        public static Warriortrial Get(int id)
        {
            return s_rows.Get(id);
        }

        public static System.Collections.Generic.List<int> GetKeys(bool sort = true)
        {
            return s_rows.GetKeys(sort);
        }
    }
}
