namespace Welfare
{
    /// <summary>
    /// A reward's state: not yet to be had, to be taken, or taken.
    /// </summary>
    public enum CheckState
    {
        CantGet,
        CanGet,
        HasGot,
    }
}
