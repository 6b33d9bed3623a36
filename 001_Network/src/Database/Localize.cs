namespace Database
{
    /// <summary>
    /// The active language, read on every text lookup.
    /// </summary>
    public static class Localize
    {
        public static LanguageType language = LanguageType._default;
    }
}
