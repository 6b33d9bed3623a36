using Common;

namespace Database
{
    /// <summary>
    /// A game setting by name: its parameters (setpara), numbers or nested lists.
    /// </summary>
    public class GlobalSetup
    {
        static readonly DatasetRows<GlobalSetup> m_rows = new DatasetRows<GlobalSetup>("globalsetup", (q, id) => new GlobalSetup { setpara = Dataset.LoadArray("setpara", q) });

        public DataTable setpara;

        public static GlobalSetup Get(string key)
        {
            return m_rows.Get(key);
        }
    }
}
