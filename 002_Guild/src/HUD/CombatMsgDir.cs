namespace HUD
{
    /// <summary>
    /// Where a floating combat text moves once it has stayed.
    /// </summary>
    public enum CombatMsgDir
    {
        TopLeft,
        TopRight,
    }
}
