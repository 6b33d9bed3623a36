/// <summary>
/// The two lists of the personality page: the player's own tags and the impressions others left.
/// </summary>
public enum TagType
{
    Tag,
    Impression,
}
