namespace Fashion
{
    /// <summary>
    /// Where a fashion is worn (the fashion table's type).
    /// </summary>
    public enum FashionType
    {
        MajorHand = 6,
        MinorHand = 7,
        Clothes = 8,
    }
}
