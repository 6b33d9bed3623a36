namespace Welfare
{
    /// <summary>
    /// How a page's button shows in the welfare hub.
    /// </summary>
    public enum WelfareShowType
    {
        Show = 0,
        ShowAndVfx = 1,
        GrayShow = 2,
        NoShow = 3,
    }
}
