/// <summary>
/// The word lists a text can be filtered with; there is one, the normal list.
/// </summary>
public enum TFilterType
{
    FILTER_TYPE_0 = 0,
    /// <summary>Another name for FILTER_TYPE_0.</summary>
    normal = FILTER_TYPE_0,
}
