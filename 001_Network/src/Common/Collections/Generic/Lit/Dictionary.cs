namespace Common.Collections.Generic.Lit
{
    /// <summary>
    /// The dictionary that the table classes cache their rows in.
    /// </summary>
    public class Dictionary<TKey, TValue> : System.Collections.Generic.Dictionary<TKey, TValue>
    {
    }
}
