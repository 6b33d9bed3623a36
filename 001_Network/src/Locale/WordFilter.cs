using System.Collections.Generic;
using UniLuax;

/// <summary>
/// Hides the words that may not be shown (the word_filter dataset's words) behind stars.
/// </summary>
public static class WordFilter
{
    static List<string> m_words;

    /// <summary>The text with every filtered word, in any case, replaced by as many '*'.</summary>
    public static string ReplaceKeyWords(string text, TFilterType type)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }

        if (m_words == null)
        {
            m_words = new List<string>();
            foreach (int id in LuaDatabase.sharedInstance.GetDatasetIKeys("word_filter", false, null))
            {
                Database.FilterWord row = Database.FilterWord.Get(id);
                if (row != null && !string.IsNullOrEmpty(row.word))
                {
                    m_words.Add(row.word);
                }
            }
        }
        foreach (string word in m_words)
        {
            int at;
            while ((at = text.IndexOf(word, System.StringComparison.OrdinalIgnoreCase)) >= 0)
            {
                text = text.Substring(0, at) + new string('*', word.Length) + text.Substring(at + word.Length);
            }
        }
        return text;
    }
}
