namespace Database
{
    /// <summary>
    /// A word that may not be shown in players' texts.
    /// </summary>
    public class FilterWord
    {
        static readonly DatasetRows<FilterWord> m_rows = new DatasetRows<FilterWord>("word_filter", (q, id) => new FilterWord
        {
            id = id,
            word = Dataset.DecodeFromUtf8(q.RawGetString("word")),
        });

        public int id;
        public string word;

        public static FilterWord Get(int id)
        {
            return m_rows.Get(id);
        }
    }
}
