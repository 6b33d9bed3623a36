namespace Welfare
{
    /// <summary>
    /// A reward's state: to be taken, or taken.
    /// </summary>
    public enum CheckState
    {
        CanGet,
        HasGot,
    }
}
