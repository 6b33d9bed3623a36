namespace Database
{
    /// <summary>
    /// Texts the server names by key, in the client's language.
    /// </summary>
    public class ServerStrings
    {
        static readonly DatasetRows<ServerStrings> m_rows = new DatasetRows<ServerStrings>("server_strings", (q, id) => new ServerStrings { chs = Dataset.DecodeFromUtf8(q.RawGetString("chs")) });

        public string chs;

        public static ServerStrings Get(string key)
        {
            return m_rows.Get(key);
        }

        /// <summary>Another name for Localize.</summary>
        public static string ParseNotice(string s)
        {
            return Localize(s);
        }

        /// <summary>The text of a key the server sent, or the string itself when it is no key.</summary>
        public static string Localize(string s)
        {
            ServerStrings row = string.IsNullOrEmpty(s) ? null : Get(s);
            return row == null ? s : row.chs;
        }
    }
}
