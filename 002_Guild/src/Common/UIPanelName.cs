namespace Common
{
    /// <summary>
    /// Panels by name, for the ones that send the player on to another (ItemJumpPanel) to come
    /// back to.
    /// </summary>
    public enum UIPanelName
    {
        ResourceMakePanel,
        ImprovePanel,
        WingPanel,
    }
}
