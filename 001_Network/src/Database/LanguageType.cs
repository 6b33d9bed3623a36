namespace Database
{
    /// <summary>
    /// The languages the client knows. ErrorDesc switches on the first group, UpdateText on the second.
    /// </summary>
    public enum LanguageType
    {
        _default,
        cht,
        eng,
        jpn,
        kor,
        rus,
        tha,
        enu,
        vietnam,
        version,
        Chinese_S,
        Chinese_T,
        Japanese,
        English,
        Korea,
        Thailand,
        URDU_PAKISTAN,
        FILIPINO,
    }
}
